/*
 * Builds up eduList, a JArray of chosen course entries, and posts it to the server, in a
 * borderless dialog with three tabs. Each tab has a grade strip, a course panel and a panel of
 * VersionRow rows. Clicking a grade label sends a type "1" request and fills that tab's course
 * panel with labels. Clicking a course label starts that tab's BackgroundWorker: DoWork sends a
 * type "2" request that builds the version rows, and the completion handler re-checks the rows
 * already recorded in eduList. Checking a row sends a type "3" request to fill its volume combo,
 * and AddEduList then fetches the volume's first lesson and puts an entry for the grade and course
 * at the front of eduList. Each tab keeps its own selection fields, chosen by the flags "xx", "cz"
 * and "gz", while eduList is shared by all three tabs and is emptied by delCourse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using banbantong.Utils;
using banbantong.tool;
using System.Reflection;
using System.Management;
using DevComponents.Editors;

namespace banbantong
{
    public partial class FrmKcsz : Form
    {
        /// <summary>
        /// Must be set by the caller before any confirm button is clicked. btnTeaching_Click,
        /// buttonX6_Click and buttonX8_Click write the chosen course, version and grade codes into
        /// it without a null check, so an unset pForm makes those clicks throw
        /// NullReferenceException before SaveLesson runs.
        /// </summary>
        public FrmLessonSelect pForm { get; set; }
        private string[] gradeArrayX = new string[] { "一年级", "二年级", "三年级", "四年级", "五年级", "六年级" };
        private string[] gradeArrayC = new string[] { "七年级", "八年级", "九年级" };
        private string[] gradeArrayG = new string[] { "高一", "高二", "高三" };
        /// <summary>
        /// 记录数据
        /// </summary>
        private string selectedGradeCode = ""; //年级code
        private string selectedGradeName = ""; //年级名称
        private string selectedCourseCode = ""; //课程code
        private string selectedCourseName = ""; //课程名称
        private string selectedVersionCode = ""; //版本code
        private string selectedVersionName = ""; //版本名称

        /// <summary>
        /// Second-tab state, matching the six fields above. lblGrade7–9, courseCz_Click and the
        /// "cz" row handlers write it. loadVersionCzList, loadVolumeCzList and the "cz" branches of
        /// AddEduList, RemoveEduList and updateEduList read it. Each tab can therefore hold its own
        /// half-finished choice at the same time.
        /// </summary>
        private string selectedGradeCode_Cz = ""; //初中年级code 
        private string selectedGradeName_Cz = ""; //初中年级名称
        private string selectedCourseCode_Cz = ""; //初中课程code
        private string selectedCourseName_Cz = ""; //初中课程名称
        private string selectedVersionCode_Cz = ""; //初中版本code
        private string selectedVersionName_Cz = ""; //初中版本名称

        /// <summary>
        /// Third-tab state, set by the lblGao handlers, courseGz_Click and the "gz" row handlers.
        /// The grade and course codes together decide which eduList entries RemoveEduList drops, so
        /// both must be current before any row on that tab is checked or unchecked.
        /// </summary>
        private string selectedGradeCode_Gz = ""; //高中年级code
        private string selectedGradeName_Gz = ""; //高中年级名称
        private string selectedCourseCode_Gz = ""; //高中课程code
        private string selectedCourseName_Gz = ""; //高中课程名称
        private string selectedVersionCode_Gz = ""; //高中版本code
        private string selectedVersionName_Gz = ""; //高中版本名称

        /// <summary>
        /// The one list of chosen entries shared by all three tabs and posted whole by SaveLesson.
        /// Entries carry articleId, articleName, courseId, courseName, gradeId, gradeName,
        /// eduConfListId, versionId, versionName, volumeId and volumeName. AddEduList removes every
        /// entry for the same grade and course before inserting at index 0, so after an add that
        /// pair has exactly one entry and it comes first.
        /// </summary>
        private JArray eduList = new JArray(); //当前所有学科列表

        private List<Json> courseList = new List<Json>();//课程列表
        /// <summary>
        /// Stays an empty ComboItem until a volume combo change assigns the row's selected item;
        /// loadVolumeList resets the primary one before reloading. AddEduList reads its Value and Text.
        /// </summary>
        private ComboItem selectedVolumeItem = new ComboItem();
        /// <summary>
        /// Second- and third-tab counterparts of selectedVolumeItem. loadVolumeCzList and
        /// loadVolumeGzList replace them with an empty ComboItem. versionCz_ and
        /// versionGz_VersionRowComboSelectedIndexChangeClick assign them from the row's selected
        /// combo item.
        /// </summary>
        private ComboItem selectedVolumeItem_Cz = new ComboItem();
        private ComboItem selectedVolumeItem_Gz = new ComboItem();

        /// <summary>
        /// 该年级下选中版本的课程列表id
        /// </summary>
        private string eduConfListId = "";
        /// <summary>
        /// Second- and third-tab ids. Clicking a course label on that tab clears them. workerCz_
        /// and workerGz_RunWorkerCompleted set them from the eduConfListId of the eduList entry
        /// they restore.
        /// </summary>
        private string eduConfListId_Cz = "";
        private string eduConfListId_Gz = "";

        public FrmKcsz()
        {
            // InitializeComponent must run first, because the next lines set properties on the
            // three workers it creates.
            InitializeComponent();
            //线程处理异常
            Control.CheckForIllegalCrossThreadCalls = false;
            // Allows CancelAsync on each worker; BackgroundWorker.CancelAsync throws
            // InvalidOperationException when WorkerSupportsCancellation is false.
            backgroundWorker1.WorkerSupportsCancellation = true;
            workerCz.WorkerSupportsCancellation = true;
            workerGz.WorkerSupportsCancellation = true;
            // LoginInfo.eduConfList asks the server each time it is read, so eduList is this
            // dialog's own list. The server changes only through the save and clear calls.
            this.eduList = LoginInfo.eduConfList;

        }

        #region 拖动窗体
        /// <summary>
        /// Screen position of the cursor at the last press on panelTitle. Together with
        /// m_LastPoint, the form's Location at that press, it lets every move place the form at a
        /// fixed offset from where the drag began.
        /// </summary>
        private System.Drawing.Point m_MousePoint;
        private System.Drawing.Point m_LastPoint;
        /// <summary>
        /// 鼠标移动重设窗体位置
        /// </summary>
        private void panelTitle_MouseMove(object sender,System.Windows.Forms.MouseEventArgs e)
        {
            // Forwards to the form's own OnMouseMove so Form.MouseMove subscribers still hear of
            // the move. The coordinates in e are panelTitle's, not the form's.
            base.OnMouseMove(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // e.Location is relative to panelTitle, which is docked at the form's client
                // origin. MouseDown converts its point the same way, so any difference between the
                // two coordinate spaces cancels in the subtraction below.
                System.Drawing.Point pPtTemporary = this.PointToScreen(e.Location);
                System.Drawing.Point point = m_LastPoint;
                // New position is the location at press plus the cursor's travel since then.
                // Example: form at (100, 100), press at screen (150, 120), cursor now at (180,
                // 140). The offset is (30, 20), so the form moves to (130, 120).
                point.Offset(pPtTemporary.X - m_MousePoint.X, pPtTemporary.Y - m_MousePoint.Y);
                this.Location = point;
            }
        }
        /// <summary>
        /// 鼠标按下初始化Location属性
        /// </summary>
        private void panelTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Both values are taken at press time so that each later move measures from the same
            // start point, instead of adding up small steps.
            m_LastPoint = this.Location;
            m_MousePoint =this.PointToScreen(e.Location);
        }
        #endregion 窗体拖动区域
        #region 小学设置
        /// <summary>
        /// 关闭选择界面
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            // No tells the caller the dialog was dismissed. Changes made in this dialog are not
            // saved.
            this.DialogResult = DialogResult.No;
            // Close is called as well because setting DialogResult closes only a form shown with
            // ShowDialog; a form opened with Show would stay open.
            this.Close();
        }

        private void label_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.Image = Properties.Resources.level2_pressed;
            label.ForeColor = Color.White;
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();
        }

        /// <summary>
        /// Fills one tab's course panel for a grade. The flag picks the panel, a type "1" request
        /// asks for that grade's courses, and each reply item becomes a label whose Tag holds
        /// courseId and whose Click goes to that tab's course handler. The panel is cleared before
        /// the request, so a failed request leaves it empty.
        /// </summary>
        private void getCourseList(string gradeCode,string flag)
        {
            switch (flag)
            {
                case "xx":
                    this.panelCourse.Controls.Clear();
                    break;
                case "cz":
                    this.panelCourseCz.Controls.Clear();
                    break;
                case "gz":
                    this.panelCourseGz.Controls.Clear();
                    break;
            }
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            // StreamingNo and TimeStamp come from the local clock at call time. Every request in
            // this form builds this envelope the same way and adds Params, AppId and Source after
            // it.
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            // Type "1" with only gradeId filled asks for courses. loadVersionList sends "2" with
            // the course added, and loadVolumeList sends "3" with the version added, so each
            // request narrows the one before.
            param.Add("type", "1");
            param.Add("gradeId", gradeCode);
            param.Add("courseId", "");
            param.Add("versionId", "");
            param.Add("volumeId", "");
            pars.Add("Params", param);

            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            // PostData returns the reply body as text. The string "01" is handled as a connection
            // failure: a message box is shown and the method stops.
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
            if (ret == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            // Status "0" is read as success. Any other status falls through and leaves the
            // already-cleared panel empty, with no message.
            if ("0".Equals(state.Trim()))
            {
                JArray arrayList = (JArray)jobject["Result"];
                // x is the row height and position the running top edge, so labels land at tops 0,
                // 32, 64 and so on; y is the left edge and stays 0. Every label takes
                // panelCourse's width, and all three course panels are 209 pixels wide in the
                // designer.
                int x = 32;
                int y = 0;
                int position = 0;
                foreach (JObject item in arrayList)
                {
                    Label label = new Label();
                    label.Size = new Size(panelCourse.Width, 32);
                    label.Location = new Point(y, position);
                    label.Text = item["courseName"].ToString();
                    // courseId travels in Tag. course_Click, courseCz_Click and courseGz_Click
                    // read it back into their tab's selected course code.
                    label.Tag = item["courseId"].ToString();
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.BackColor = Color.FromArgb(249, 249, 249);
                    label.Font= new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    position = position + x;

                    switch (flag)
                    {
                        case "xx":
                            label.Click += new EventHandler(course_Click);
                            this.panelCourse.Controls.Add(label);
                            break;
                        case "cz":
                            label.Click += new EventHandler(courseCz_Click);
                            this.panelCourseCz.Controls.Add(label);
                            break;
                        case "gz":
                            label.Click += new EventHandler(courseGz_Click);
                            this.panelCourseGz.Controls.Add(label);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 创建控件
        /// </summary>
        private void CreateUI()
        {
            // Called from backgroundWorker1_DoWork on a pool thread. loadVersionList hands itself
            // back to the UI thread before it touches any controls.
            loadVersionList();
        }
        #region 创建初中控件
        /// <summary>
        /// 创建控件
        /// </summary>
        private void CreateUI_Cz()
        {
            // Runs on workerCz's thread through workerCz_DoWork. loadVersionCzList switches back
            // to the UI thread the same way loadVersionList does.
            loadVersionCzList();
        }
        #endregion 初中
        #region 创建高中控件
        /// <summary>
        /// 创建控件
        /// </summary>
        private void CreateUI_Gz()
        {
            // Runs on workerGz's thread through workerGz_DoWork. loadVersionGzList then re-enters
            // on the UI thread through Invoke.
            loadVersionGzList();
        }
        #endregion 高中
        /// <summary>
        /// 加载学科信息
        /// </summary>
        private void loadVersionList()
        {
            // When reached from DoWork, InvokeRequired is true and Invoke runs the whole method,
            // request included, on the UI thread while the worker thread waits. Invoke is
            // synchronous, so DoWork returns only after this finishes, and the completion handler
            // sees whatever rows were built.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    loadVersionList();
                }));
            }
            else
            {
                Json pars = new Json();
                ServerHelper send = new ServerHelper();
                pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                Json param = new Json();
                param.Add("gradeId", selectedGradeCode);
                param.Add("courseId", selectedCourseCode);
                // The old rows are removed before the request, so a failed or non-zero reply
                // leaves the version panel empty.
                this.panelVersionList.Controls.Clear();
                param.Add("type", "2");
                param.Add("versionId", "");
                param.Add("volumeId", "");
                pars.Add("Params", param);

                pars.Add("AppId", BBTPublic.APPID_2);
                pars.Add("Source", BBTPublic.APPID_Type);
                string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
                if (ret == "01")
                {
                    MessageBox.Show("网络连接不畅，请稍后再试");
                    return;
                }
                JObject jobject = JObject.Parse(ret);
                string state = jobject["Status"].ToString();
                // Same "0" success check as getCourseList; for any other status no rows are added.
                if ("0".Equals(state.Trim()))
                {
                    JArray arrayList = (JArray)jobject["Result"];
                    // Same stacking as the course labels but 40 pixels per row, so tops fall at 0,
                    // 40, 80 and so on.
                    int x = 40;
                    int y = 0;
                    int position = 0;
                    foreach (JObject item in arrayList)
                    {
                        VersionRow versionRow = new VersionRow();
                        // Rows are 20 pixels narrower than the auto-scrolling panel: 480 − 20 =
                        // 460.
                        versionRow.Size = new Size(this.panelVersionList.Width-20, 40);
                        versionRow.Location = new Point(y, position);

                        versionRow.versionName = item["versionName"].ToString();
                        // versionId goes in Tag. The row handlers copy it into
                        // selectedVersionCode, and backgroundWorker1_RunWorkerCompleted compares
                        // it with each eduList entry's versionId.
                        versionRow.Tag = item["versionId"].ToString();
                        // All four row events are wired. The two click events and the checkbox
                        // change check or uncheck the row, and the combo change records the chosen
                        // volume.
                        versionRow.VersionRowCheckedChanged += new VersionRow.checkBoxCheckedEventHandler(versionCheckedChanged);
                        versionRow.VersionRowClick += new VersionRow.VersionRowEventHandler(versionRowClick);
                        versionRow.VersionClick += new VersionRow.VersionEventHandler(versionClick);
                        versionRow.VersionRowComboSelectedIndexChangeClick += new VersionRow.ComboSelectedIndexChangeEventHandler(version_VersionRowComboSelectedIndexChangeClick);
                        this.panelVersionList.Controls.Add(versionRow);
                        position = position + x;
                    }
                }
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionRowClick(object sender, EventArgs e)
        {
            // Toggles the clicked row, then behaves like a radio group. Checking the row unchecks
            // every other row in the panel and clears its volume display, progress text and
            // eduCourseListId. Unchecking it drops the current grade and course from eduList.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionList.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            // Resetting the other rows keeps the panel to one checked row showing
                            // a volume combo.
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                            vrc.eduCourseListId = "";
                        }
                    }
                }
                vr.volumeVisible = true;
                // The version fields must be set before loadVolumeList, because it sends
                // selectedVersionCode as versionId. In the other order it would ask for the
                // volumes of the previously chosen version.
                selectedVersionCode = vr.Tag.ToString();
                selectedVersionName = vr.versionName;
                loadVolumeList(vr);
                // AddEduList reads selectedVolumeItem, which loadVolumeList has just replaced with
                // an empty item. It holds a volume here only if the row's combo change handler ran
                // during the reload.
                AddEduList("xx");
            }
            else
            {
                // Unchecking hides the combo and clears the progress text but leaves the selected
                // version fields as they were; RemoveEduList needs only grade and course.
                vr.volumeVisible = false;
                vr.progressName = "";
                // RemoveEduList matches on grade and course only, so it drops the entries for
                // every version of this pair, not just this row's.
                RemoveEduList("xx");
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionClick(object sender, EventArgs e)
        {
            // Same steps as versionRowClick, but wired to the row's VersionClick event instead of
            // VersionRowClick.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionList.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                            vrc.eduCourseListId = "";
                        }
                    }
                }

                vr.volumeVisible = true;
                selectedVersionCode = vr.Tag.ToString();
                selectedVersionName = vr.versionName;
                loadVolumeList(vr);
                AddEduList("xx");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("xx");
            }

        }
        #region 初中版本目录相关代码
        /// <summary>
        /// 加载学科信息
        /// </summary>
        private void loadVersionCzList()
        {
            // Second-tab copy of loadVersionList. It uses the "cz" grade and course fields and
            // panelVersionListCz, and wires the rows to the "cz" handlers.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    loadVersionCzList();
                }));
            }
            else
            {
                Json pars = new Json();
                ServerHelper send = new ServerHelper();
                pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                Json param = new Json();
                param.Add("gradeId", selectedGradeCode_Cz);
                param.Add("courseId", selectedCourseCode_Cz);
                this.panelVersionListCz.Controls.Clear();
                param.Add("type", "2");
                param.Add("versionId", "");
                param.Add("volumeId", "");
                pars.Add("Params", param);

                pars.Add("AppId", BBTPublic.APPID_2);
                pars.Add("Source", BBTPublic.APPID_Type);
                string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
                if (ret == "01")
                {
                    MessageBox.Show("网络连接不畅，请稍后再试"); 
                    return;
                }
                JObject jobject = JObject.Parse(ret);
                string state = jobject["Status"].ToString();
                if ("0".Equals(state.Trim()))
                {
                    JArray arrayList = (JArray)jobject["Result"];
                    int x = 40;
                    int y = 0;
                    int position = 0;


                    foreach (JObject item in arrayList)
                    {
                        VersionRow versionRow = new VersionRow();
                        // The width is taken from panelVersionList, the first tab's panel, so
                        // these rows are also 480 − 20 = 460 pixels wide.
                        versionRow.Size = new Size(this.panelVersionList.Width - 20, 40);
                        versionRow.Location = new Point(y, position);

                        versionRow.versionName = item["versionName"].ToString();
                        versionRow.Tag = item["versionId"].ToString();
                        versionRow.VersionRowClick += new VersionRow.VersionRowEventHandler(versionRowClick_Cz);
                        versionRow.VersionClick += new VersionRow.VersionEventHandler(versionClick_Cz);
                        versionRow.VersionRowCheckedChanged += new VersionRow.checkBoxCheckedEventHandler(versionCzCheckedChanged);
                        versionRow.VersionRowComboSelectedIndexChangeClick += new VersionRow.ComboSelectedIndexChangeEventHandler(versionCz_VersionRowComboSelectedIndexChangeClick);
                        this.panelVersionListCz.Controls.Add(versionRow);
                        position = position + x;
                    }
                }
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionRowClick_Cz(object sender, EventArgs e)
        {
            // Second-tab version of versionRowClick. Unlike the first tab, it leaves the other
            // rows' eduCourseListId as it was.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionListCz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }

                vr.volumeVisible = true;
                selectedVersionCode_Cz = vr.Tag.ToString();
                selectedVersionName_Cz = vr.versionName;
                loadVolumeCzList(vr);
                AddEduList("cz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("cz");
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionClick_Cz(object sender, EventArgs e)
        {
            // Same steps as versionRowClick_Cz, for the VersionClick event.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionListCz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }
                vr.volumeVisible = true;
                selectedVersionCode_Cz = vr.Tag.ToString();
                selectedVersionName_Cz = vr.versionName;
                loadVolumeCzList(vr);
                AddEduList("cz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("cz");
            }
           
        }
        #endregion
        #region 高中版本目录相关代码
        /// <summary>
        /// 加载学科信息
        /// </summary>
        private void loadVersionGzList()
        {
            // Third-tab copy of loadVersionList, using the "gz" fields and panelVersionListGz. The
            // row width again comes from panelVersionList.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    loadVersionGzList();
                }));
            }
            else
            {
                Json pars = new Json();
                ServerHelper send = new ServerHelper();
                pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                Json param = new Json();
                param.Add("gradeId", selectedGradeCode_Gz);
                param.Add("courseId", selectedCourseCode_Gz);
                this.panelVersionListGz.Controls.Clear();
                param.Add("type", "2");
                param.Add("versionId", "");
                param.Add("volumeId", "");
                pars.Add("Params", param);
                pars.Add("AppId", BBTPublic.APPID_2);
                pars.Add("Source", BBTPublic.APPID_Type);
                string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
                if (ret == "01")
                {
                    MessageBox.Show("网络连接不畅，请稍后再试");
                    return;
                }
                JObject jobject = JObject.Parse(ret);
                string state = jobject["Status"].ToString();
                if ("0".Equals(state.Trim()))
                {
                    JArray arrayList = (JArray)jobject["Result"];
                    int x = 40;
                    int y = 0;
                    int position = 0;

                    foreach (JObject item in arrayList)
                    {
                        VersionRow versionRow = new VersionRow();
                        versionRow.Size = new Size(this.panelVersionList.Width - 20, 40);
                        versionRow.Location = new Point(y, position);

                        versionRow.versionName = item["versionName"].ToString();
                        versionRow.Tag = item["versionId"].ToString();
                        versionRow.VersionRowClick += new VersionRow.VersionRowEventHandler(versionRowClick_Gz);
                        versionRow.VersionClick += new VersionRow.VersionEventHandler(versionClick_Gz);
                        versionRow.VersionRowCheckedChanged += new VersionRow.checkBoxCheckedEventHandler(versionGzCheckedChanged);
                        versionRow.VersionRowComboSelectedIndexChangeClick += new VersionRow.ComboSelectedIndexChangeEventHandler(versionGz_VersionRowComboSelectedIndexChangeClick);
                        this.panelVersionListGz.Controls.Add(versionRow);
                        position = position + x;

                    }
                }
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionRowClick_Gz(object sender, EventArgs e)
        {
            // Third-tab version of versionRowClick. It also paints the chosen row light blue.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionListGz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }

                vr.BackColor = Color.LightBlue;
                vr.volumeVisible = true;
                selectedVersionCode_Gz = vr.Tag.ToString();
                selectedVersionName_Gz = vr.versionName;
                loadVolumeGzList(vr);
                AddEduList("gz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("gz");
            }
        }
        /// <summary>
        /// 版本列表单击“本行”事件处理函数
        /// </summary>
        private void versionClick_Gz(object sender, EventArgs e)
        {
            // Same steps as versionRowClick_Gz, for the VersionClick event.
            VersionRow vr = sender as VersionRow;
            vr.versionChecked = !vr.versionChecked;
            if (vr.versionChecked)
            {

                foreach (Control ctrl in panelVersionListGz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }

                vr.BackColor = Color.LightBlue;

                vr.volumeVisible = true;
                selectedVersionCode_Gz = vr.Tag.ToString();
                selectedVersionName_Gz = vr.versionName;
                loadVolumeGzList(vr);
                AddEduList("gz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("gz");
            }
        }

        #endregion
        #region 小学版本目录
        /// <summary>
        /// 加载册信息
        /// </summary>
        private void loadVolumeList(VersionRow versionRow)
        {
            // Empties the row's volume combo and resets selectedVolumeItem before the request, so
            // a failed request leaves neither a stale list nor a stale selection.
            versionRow.ClearItems();
            selectedVolumeItem = new ComboItem();
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            // Type "3" with grade, course and version asks for that version's volumes. Each reply
            // item's courseListName and courseListId become a combo item's Text and Value.
            param.Add("type", "3");
            param.Add("gradeId", selectedGradeCode);
            param.Add("courseId", selectedCourseCode);
            param.Add("versionId", selectedVersionCode);
            param.Add("volumeId", "");
            pars.Add("Params", param);

            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
            if (ret == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                JArray arrayList = (JArray)jobject["Result"];
                foreach (JObject item in arrayList)
                {
                    ComboItem comboItem = new ComboItem();

                    comboItem.Text = item["courseListName"].ToString();
                    comboItem.Value = item["courseListId"].ToString();
                    versionRow.AddItem(comboItem);
                }
                // Selects the first volume once the list is filled. This runs only when the status
                // is "0".
                versionRow.comboSelectedIndex = 0;
            }
        }
        #endregion
        #region 初中版本目录
        /// <summary>
        /// 加载册信息
        /// </summary>
        private void loadVolumeCzList(VersionRow versionRow)
        {
            // Second-tab copy of loadVolumeList. It reads the "cz" fields and resets
            // selectedVolumeItem_Cz.
            versionRow.ClearItems();
            selectedVolumeItem_Cz = new ComboItem();
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            param.Add("type", "3");
            param.Add("gradeId", selectedGradeCode_Cz);
            param.Add("courseId", selectedCourseCode_Cz);
            param.Add("versionId", selectedVersionCode_Cz);
            param.Add("volumeId", "");
            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
            if (ret == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                JArray arrayList = (JArray)jobject["Result"];
                foreach (JObject item in arrayList)
                {
                    ComboItem comboItem = new ComboItem();

                    comboItem.Text = item["courseListName"].ToString();
                    comboItem.Value = item["courseListId"].ToString();
                    versionRow.AddItem(comboItem);
                }
                versionRow.comboSelectedIndex = 0;
            }
           
        }
        #endregion
        #region 高中版本目录
        /// <summary>
        /// 加载册信息
        /// </summary>
        private void loadVolumeGzList(VersionRow versionRow)
        {
            // Third-tab copy of loadVolumeList. It reads the "gz" fields and resets
            // selectedVolumeItem_Gz.
            versionRow.ClearItems();
            selectedVolumeItem_Gz = new ComboItem();
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            param.Add("type", "3");
            param.Add("gradeId", selectedGradeCode_Gz);
            param.Add("courseId", selectedCourseCode_Gz);
            param.Add("versionId", selectedVersionCode_Gz);
            param.Add("volumeId", "");
            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SET_COURSE_URL, pars);
            if (ret == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                JArray arrayList = (JArray)jobject["Result"];
                foreach (JObject item in arrayList)
                {
                    ComboItem comboItem = new ComboItem();

                    comboItem.Text = item["courseListName"].ToString();
                    comboItem.Value = item["courseListId"].ToString();
                    versionRow.AddItem(comboItem);
                }
                versionRow.comboSelectedIndex = 0;
            }
        }
        #endregion
        /// <summary>
        /// 根据册获得第一节课
        /// </summary>
        private ResInfo getFirstLesson(string volumeId)
        {
            // Finds a volume's first lesson. It posts the volumeId to the course-tree URL and
            // scans the reply for the first item whose ParentId equals that volumeId, returning
            // that item's CourseListName and CourseListId as fileName and fileKey. It returns null
            // only when PostData gives "01"; a non-zero status or no matching child returns the
            // ResInfo created here with neither field set.
            ResInfo courseRes = new ResInfo();
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            param.Add("volumeId", volumeId);
            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GETCOURSETREE_URL, pars);
            if (ret == "01")
            {
                return null;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                JArray arrayList = (JArray)jobject["Result"];
               
                foreach (JObject item in arrayList)
                {
                    // Only direct children of the volume count, and the first one in reply order
                    // wins. Example: for items with ParentId values V, X, V and volumeId V, the
                    // first item is returned.
                    if (item["ParentId"].ToString() == volumeId)
                    {
                        TreeNode treeNode = new TreeNode();
                        courseRes.fileName = item["CourseListName"].ToString();
                        courseRes.fileKey = item["CourseListId"].ToString();
                       
                        return courseRes;
                    }
                  
                }
            }
            return courseRes;
        }

        /// <summary>
        /// 学科下的课程列表下拉列表中的项被选中
        /// </summary>
        private void version_VersionRowComboSelectedIndexChangeClick(object sender, EventArgs e)
        {
            // Records the row's selected combo item as the tab's volume and stores the row's
            // progressName in the item's Tag. AddEduList then replaces the grade-and-course entry
            // with one for this volume.
            VersionRow vr = sender as VersionRow;
            selectedVolumeItem = vr.SelectedItem;
            selectedVolumeItem.Tag = vr.progressName;
            AddEduList("xx");
        }
        /// <summary>
        /// 选中学科的单选按钮的Check属性发生变化
        /// </summary>
        private void versionCheckedChanged(object sender, EventArgs e)
        {
            // Checkbox form of versionRowClick. The box has already changed state, so this reads
            // versionChecked instead of toggling it. backgroundWorker1_RunWorkerCompleted also
            // calls it directly after checking a row, to load that row's volumes.
            VersionRow vr = sender as VersionRow;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionList.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                            vrc.eduCourseListId = "";
                        }
                    }
                }

                vr.volumeVisible = true;
                selectedVersionCode = vr.Tag.ToString();
                selectedVersionName = vr.versionName;
                loadVolumeList(vr);
                AddEduList("xx");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("xx");
            }
        }
        #endregion
        #region 初中LOGIC
        /// <summary>
        /// 学科下的课程列表下拉列表中的项被选中
        /// </summary>
        private void versionCz_VersionRowComboSelectedIndexChangeClick(object sender, EventArgs e)
        {
            // Second-tab counterpart of version_VersionRowComboSelectedIndexChangeClick, storing
            // into selectedVolumeItem_Cz.
            VersionRow vr = sender as VersionRow;
            selectedVolumeItem_Cz = vr.SelectedItem;
            selectedVolumeItem_Cz.Tag = vr.progressName;
            AddEduList("cz");
        }
        /// <summary>
        /// 选中学科的单选按钮的Check属性发生变化
        /// </summary>
        private void versionCzCheckedChanged(object sender, EventArgs e)
        {
            // Second-tab counterpart of versionCheckedChanged. workerCz_RunWorkerCompleted calls
            // it to restore a saved row.
            VersionRow vr = sender as VersionRow;
            if (vr.versionChecked)
            {
                foreach (Control ctrl in panelVersionListCz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }

                vr.volumeVisible = true;
                selectedVersionCode_Cz = vr.Tag.ToString();
                selectedVersionName_Cz = vr.versionName;
                loadVolumeCzList(vr);
                AddEduList("cz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("cz");
            }
        }
        #endregion
        #region 高中LOGIC
        /// <summary>
        /// 学科下的课程列表下拉列表中的项被选中
        /// </summary>
        private void versionGz_VersionRowComboSelectedIndexChangeClick(object sender, EventArgs e)
        {
            // Third-tab counterpart of the combo change handler, storing into
            // selectedVolumeItem_Gz and adding under "gz".
            VersionRow vr = sender as VersionRow;
            selectedVolumeItem_Gz = vr.SelectedItem;
            selectedVolumeItem_Gz.Tag = vr.progressName;
            AddEduList("gz");
        }
        /// <summary>
        /// 选中学科的单选按钮的Check属性发生变化
        /// </summary>
        private void versionGzCheckedChanged(object sender, EventArgs e)
        {
            // Third-tab counterpart of versionCheckedChanged, which also paints the row light
            // blue. workerGz_RunWorkerCompleted calls it when restoring.
            VersionRow vr = sender as VersionRow;
            if (vr.versionChecked)
            {

                foreach (Control ctrl in panelVersionListGz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vrc = ctrl as VersionRow;
                        if (vr != vrc)
                        {
                            vrc.versionChecked = false;
                            vrc.volumeVisible = false;
                            vrc.progressName = "";
                        }
                    }
                }
                vr.BackColor = Color.LightBlue;
                vr.volumeVisible = true;
                selectedVersionCode_Gz = vr.Tag.ToString();
                selectedVersionName_Gz = vr.versionName;
                loadVolumeGzList(vr);
                AddEduList("gz");
            }
            else
            {
                vr.volumeVisible = false;
                vr.progressName = "";
                RemoveEduList("gz");
            }
        }
        #endregion

        #region List列表添加更改

        /// <summary>
        /// 添加学科到教学单元列表
        /// </summary>
        private void AddEduList(string flag)
        {
            // Adds one entry for the current tab's grade, course, version and volume. It returns
            // with no change when no volume is set, when an entry with the same four ids already
            // exists, or when the first-lesson request fails. Otherwise it drops the pair's older
            // entries and inserts the new one at the front. Example: eduList holds grade G, course
            // C, version V, volume U1. Choosing U2 finds no match, fetches U2's first lesson,
            // removes the U1 entry and inserts the U2 entry at index 0.
            if (flag.Equals("gz"))
            {
                // This check must come before the scan, because the lines below call ToString on
                // Value.
                if (this.selectedVolumeItem_Gz.Value == null)
                {
                    return;
                }
                //判断该课程是否已经存在
                bool exists = false;
                // The scan does not break early; it only needs to know whether any entry matches
                // all four ids.
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode_Gz) && item["gradeId"].ToString().Equals(this.selectedGradeCode_Gz) && item["versionId"].ToString().Equals(this.selectedVersionCode_Gz) && item["volumeId"].ToString().Equals((this.selectedVolumeItem_Gz.Value).ToString()))
                    {
                        exists = true;
                    }
                }
                if (exists)
                {
                    return;
                }
                //获得第一个课
                var r = getFirstLesson(((this.selectedVolumeItem_Gz.Value).ToString()));
                if (r == null)
                {
                    return;
                }
                // Any exception from RemoveEduList is discarded here, and the new entry is still
                // added.
                try
                {
                    RemoveEduList("gz");
                }
                catch (Exception)
                {
                }
                // The article fields come from the first lesson. A fresh Guid becomes
                // eduConfListId, so an entry made in this dialog differs from entries restored by
                // the completion handlers, which keep the id they already had.
                var eduItem = new JObject(
                                    new JProperty("articleId", r.fileKey),
                                    new JProperty("articleName", r.fileName),
                                    new JProperty("courseId", selectedCourseCode_Gz),
                                    new JProperty("courseName", selectedCourseName_Gz),
                                    new JProperty("gradeId", this.selectedGradeCode_Gz),
                                    new JProperty("gradeName", this.selectedGradeName_Gz),
                                    new JProperty("eduConfListId", System.Guid.NewGuid().ToString()),
                                    new JProperty("versionId", this.selectedVersionCode_Gz),
                                    new JProperty("versionName", this.selectedVersionName_Gz),
                                    new JProperty("volumeId", (this.selectedVolumeItem_Gz.Value).ToString()),
                                    new JProperty("volumeName", this.selectedVolumeItem_Gz.Text));
                // Insert at index 0 keeps the newest choice first, which is the order SaveLesson
                // posts entries in.
                eduList.Insert(0, eduItem);
            }

            // The "cz" and "xx" branches below repeat the "gz" steps with that tab's fields. The
            // flag strings are distinct, so one branch runs per call.
            if (flag.Equals("cz"))
            {
                if (this.selectedVolumeItem_Cz.Value == null)
                {
                    return;
                }
                //判断该课程是否已经存在
                bool exists = false;
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode_Cz) && item["gradeId"].ToString().Equals(this.selectedGradeCode_Cz) && item["versionId"].ToString().Equals(this.selectedVersionCode_Cz) && item["volumeId"].ToString().Equals((this.selectedVolumeItem_Cz.Value).ToString()))
                    {
                        exists = true;
                    }
                }
                if (exists)
                {
                    return;
                }
                //获得第一个课
                var r = getFirstLesson(((this.selectedVolumeItem_Cz.Value).ToString()));
                if (r == null)
                {
                    return;
                }
                try
                {
                    RemoveEduList("cz");
                }
                catch (Exception)
                {
                }
                var eduItem = new JObject(
                                    new JProperty("articleId",r.fileKey),
                                    new JProperty("articleName", r.fileName),
                                    new JProperty("courseId", selectedCourseCode_Cz),
                                    new JProperty("courseName", selectedCourseName_Cz),
                                    new JProperty("gradeId", this.selectedGradeCode_Cz),
                                    new JProperty("gradeName", this.selectedGradeName_Cz),
                                    new JProperty("eduConfListId", System.Guid.NewGuid().ToString()),
                                    new JProperty("versionId", this.selectedVersionCode_Cz),
                                    new JProperty("versionName", this.selectedVersionName_Cz),
                                    new JProperty("volumeId", (this.selectedVolumeItem_Cz.Value).ToString()),
                                    new JProperty("volumeName", this.selectedVolumeItem_Cz.Text));
                eduList.Insert(0, eduItem);
            }
            if (flag.Equals("xx"))
            {
                if (this.selectedVolumeItem.Value == null)
                {
                    return;
                }
                //判断该课程是否已经存在
                bool exists = false;
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode) && item["gradeId"].ToString().Equals(this.selectedGradeCode) && item["versionId"].ToString().Equals(this.selectedVersionCode) && item["volumeId"].ToString().Equals((this.selectedVolumeItem.Value).ToString()))
                    {
                        exists = true;
                    }
                }
                if (exists)
                {
                    return;
                }
                //获得第一个课
                var r = getFirstLesson(((this.selectedVolumeItem.Value).ToString()));
                if (r == null)
                {
                    return;
                }
                try
                {
                    RemoveEduList("xx");
                }
                catch (Exception)
                {
                }
                var eduItem = new JObject(
                                    new JProperty("articleId", r.fileKey),
                                    new JProperty("articleName", r.fileName),
                                    new JProperty("courseId", selectedCourseCode),
                                    new JProperty("courseName", selectedCourseName),
                                    new JProperty("gradeId", this.selectedGradeCode),
                                    new JProperty("gradeName", this.selectedGradeName),
                                    new JProperty("eduConfListId", System.Guid.NewGuid().ToString()),
                                    new JProperty("versionId", this.selectedVersionCode),
                                    new JProperty("versionName", this.selectedVersionName),
                                    new JProperty("volumeId", (this.selectedVolumeItem.Value).ToString()),
                                    new JProperty("volumeName", this.selectedVolumeItem.Text));
                eduList.Insert(0, eduItem);
            }
        }

        /// <summary>
        /// 删除学科到教学单元列表
        /// </summary>
        private void RemoveEduList(string flag)
        {
            // Drops every eduList entry whose courseId and gradeId match the tab's current
            // selection; version and volume are not compared.
            if (flag.Equals("gz"))
            {
                for (int i = 0; i < eduList.Count; i++)
                {
                    if (eduList[i]["courseId"].ToString().Equals(this.selectedCourseCode_Gz) && eduList[i]["gradeId"].ToString().Equals(this.selectedGradeCode_Gz))
                    {
                        eduList.Remove(eduList[i]);
                        // Stepping i back makes the loop re-examine the slot the next item slid
                        // into. Example: for [A, B, C] with A and B matching, A is removed at i =
                        // 0, i goes to −1 and then 0, B is removed, and C is then checked at index
                        // 0.
                        i--;
                    }
                }
            }
            if (flag.Equals("cz"))
            {
                for (int i = 0; i < eduList.Count; i++)
                {
                    if (eduList[i]["courseId"].ToString().Equals(this.selectedCourseCode_Cz) && eduList[i]["gradeId"].ToString().Equals(this.selectedGradeCode_Cz))
                    {
                        eduList.Remove(eduList[i]);
                        i--;
                    }
                }
            }
            if(flag.Equals("xx"))
            {
                for (int i = 0; i < eduList.Count; i++)
                {
                    if (eduList[i]["courseId"].ToString().Equals(this.selectedCourseCode) && eduList[i]["gradeId"].ToString().Equals(this.selectedGradeCode))
                    {
                        eduList.Remove(eduList[i]);
                        i--;
                    }
                }
            }
            
        }

        /// <summary>
        /// 更新学科到教学单元列表
        /// </summary>
        public void updateEduList(string flag)
        {
            // Rewrites volumeId and volumeName in place on every entry for the tab's current grade
            // and course, leaving articleId, articleName and eduConfListId as they were. It reads
            // the tab's selectedVolumeItem, so a volume must be chosen first.
            if (flag.Equals("gz"))
            {
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode_Gz) && item["gradeId"].ToString().Equals(this.selectedGradeCode_Gz))
                    {
                        item["volumeId"] = (this.selectedVolumeItem_Gz.Value).ToString();
                        item["volumeName"] = this.selectedVolumeItem_Gz.Text.ToString();
                    }
                }
            }
            if (flag.Equals("cz"))
            {
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode_Cz) && item["gradeId"].ToString().Equals(this.selectedGradeCode_Cz))
                    {
                        item["volumeId"] = (this.selectedVolumeItem_Cz.Value).ToString();
                        item["volumeName"] = this.selectedVolumeItem_Cz.Text.ToString();
                    }
                }
            }
            if(flag.Equals("xx"))
            {
                foreach (JObject item in eduList)
                {
                    if (item["courseId"].ToString().Equals(this.selectedCourseCode) && item["gradeId"].ToString().Equals(this.selectedGradeCode))
                    {
                        item["volumeId"] = (this.selectedVolumeItem.Value).ToString();
                        item["volumeName"] = this.selectedVolumeItem.Text.ToString();
                    }
                }
            }
            
        }

        #endregion

        #region 课程切换
        /// <summary>
        /// 选中课程标签时
        /// </summary>
        private void course_Click(object sender, EventArgs e)
        {
            // The stored id is cleared before the reload, so it is set again only if
            // backgroundWorker1_RunWorkerCompleted finds a matching eduList entry.
            eduConfListId = "";
            // Resets the colours of every course label, then highlights the clicked one. The
            // exact-type check skips any control that was not created as a plain Label.
            foreach (Control ctrl in panelCourse.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(102, 102, 102);
                }
            }
            Label label = sender as Label;
            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79,187,255);
             // The course code comes from the label's Tag, set in getCourseList.
             selectedCourseCode = label.Tag.ToString().Trim();
             selectedCourseName = label.Text.Trim();
             // Starts the version load in the background. RunWorkerAsync requires the worker to be
             // idle and throws InvalidOperationException while IsBusy is true. The "xx" argument
             // reaches DoWork as e.Argument.
             backgroundWorker1.RunWorkerAsync("xx");
        }

        /// <summary>
        /// 选中初中课程标签时
        /// </summary>
        private void courseCz_Click(object sender, EventArgs e)
        {
            eduConfListId_Cz = "";
            foreach (Control ctrl in panelCourseCz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(102, 102, 102);
                }
            }
            Label label = sender as Label;
            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedCourseCode_Cz = label.Tag.ToString().Trim();
            selectedCourseName_Cz = label.Text.Trim();
            // The second tab loads through workerCz, with the same rule that the worker must be
            // idle.
            workerCz.RunWorkerAsync("cz");
        }

        /// <summary>
        /// 选中高中课程标签时
        /// </summary>
        private void courseGz_Click(object sender, EventArgs e)
        {
            eduConfListId_Gz = "";
            foreach (Control ctrl in panelCourseGz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(102, 102, 102);
                }
            }
            Label label = sender as Label;
            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedCourseCode_Gz = label.Tag.ToString().Trim();
            selectedCourseName_Gz = label.Text.Trim();
            // The third tab loads through workerGz, with the same rule that the worker must be
            // idle.
            workerGz.RunWorkerAsync("gz");
        }
        /// <summary>
        /// 年级单击事件处理函数
        /// </summary>
        private void lblGrade1_Click(object sender, EventArgs e)
        {
            // Choosing a grade clears the version rows first, since they belong to the previous
            // grade's course; getCourseList then refills the course panel.
            panelVersionList.Controls.Clear(); 
            // Only exact Label controls are restyled, so buttonX2 and the hidden delCourse1 button
            // in the same strip keep their looks.
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;
            label.BackColor = Color.FromArgb(79, 187, 255);
            label.ForeColor = Color.White;
            // Constants.getGradeCodeByName turns the label's trimmed text into the code sent as
            // gradeId. selectedCourseCode keeps its old value until a course label is clicked.
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            // getCourseList runs synchronously on the UI thread, unlike the version load started
            // by a course click.
            getCourseList(selectedGradeCode, "xx");
        }

      
        /// <summary>
        /// Same steps as lblGrade1_Click. The grade is read from the clicked label's Text, so the
        /// six grade handlers differ only in which label is wired to them.
        /// </summary>
        private void lblGrade2_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            getCourseList(selectedGradeCode, "xx");
        }

        private void lblGrade3_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            getCourseList(selectedGradeCode, "xx");
        }

        private void lblGrade4_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            getCourseList(selectedGradeCode, "xx");
        }

        private void lblGrade5_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            getCourseList(selectedGradeCode, "xx");
        }

        private void lblGrade6_Click(object sender, EventArgs e)
        {
            panelVersionList.Controls.Clear();
            foreach (Control ctrl in panelGradeXX.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName = label.Text.Trim();

            getCourseList(selectedGradeCode, "xx");
        }
        #endregion
        #region 初中客户端

        /// <summary>
        /// Second-tab grade handler: the same steps as lblGrade1_Click on panelVersionListCz,
        /// panelGradeCz and the "cz" fields. lblGrade8_Click and lblGrade9_Click repeat it.
        /// </summary>
        private void lblGrade7_Click(object sender, EventArgs e)
        {
            panelVersionListCz.Controls.Clear();
            foreach (Control ctrl in panelGradeCz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Cz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Cz = label.Text.Trim();

            getCourseList(selectedGradeCode_Cz, "cz");
        }


        private void lblGrade8_Click(object sender, EventArgs e)
        {
            panelVersionListCz.Controls.Clear();
            foreach (Control ctrl in panelGradeCz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Cz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Cz = label.Text.Trim();

            getCourseList(selectedGradeCode_Cz, "cz");
        }

        private void lblGrade9_Click(object sender, EventArgs e)
        {
            panelVersionListCz.Controls.Clear();
            foreach (Control ctrl in panelGradeCz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Cz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Cz = label.Text.Trim();

            getCourseList(selectedGradeCode_Cz, "cz");
        }
        #endregion
        #region 高中客户端
        /// <summary>
        /// Third-tab grade handler on panelVersionListGz, panelGradeGz and the "gz" fields.
        /// lblGao2_Click and lblGao3_Click repeat it.
        /// </summary>
        private void lblGao1_Click(object sender, EventArgs e)
        {
            panelVersionListGz.Controls.Clear();
            foreach (Control ctrl in panelGradeGz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Gz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Gz = label.Text.Trim();

            getCourseList(selectedGradeCode_Gz, "gz");
        }

        private void lblGao2_Click(object sender, EventArgs e)
        {
            panelVersionListGz.Controls.Clear();
            foreach (Control ctrl in panelGradeGz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Gz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Gz = label.Text.Trim();

            getCourseList(selectedGradeCode_Gz, "gz");
        }

        private void lblGao3_Click(object sender, EventArgs e)
        {
            panelVersionListGz.Controls.Clear();
            foreach (Control ctrl in panelGradeGz.Controls)
            {
                if (ctrl.GetType() == typeof(Label))
                {
                    Label lblGrade = ctrl as Label;
                    lblGrade.Image = null;
                    lblGrade.BackColor = Color.FromArgb(249, 249, 249);
                    lblGrade.ForeColor = Color.FromArgb(122, 173, 54);
                }
            }
            Label label = sender as Label;

            label.ForeColor = Color.White;
            label.BackColor = Color.FromArgb(79, 187, 255);
            selectedGradeCode_Gz = Constants.getGradeCodeByName(label.Text.Trim());
            selectedGradeName_Gz = label.Text.Trim();

            getCourseList(selectedGradeCode_Gz, "gz");
        }
        #endregion

        /// <summary>
        /// 线程函数
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. CreateUI reaches loadVersionList, which moves the
            // request and the row building back to the UI thread.
            CreateUI();
        }
        /// <summary>
        /// 完成后更新UI
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, so the version rows are already built.
            // It checks each row whose version is already in eduList for the current grade and
            // course, restoring the earlier choice. Any exception silently ends this pass and
            // leaves the rows handled so far as they are.
            try
            {
               
                foreach (Control ctrl in panelVersionList.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vr = ctrl as VersionRow;
                       
                        // Loops over a deep clone because the body removes from and inserts into
                        // eduList, and changing a JArray while enumerating it throws
                        // InvalidOperationException.
                        foreach (JObject item in (JArray)eduList.DeepClone())
                        {
                            if (vr.Tag.ToString() == item["versionId"].ToString() && selectedCourseCode == item["courseId"].ToString() && selectedGradeCode == item["gradeId"].ToString())
                            {
                                vr.versionChecked = true;
                                vr.progressName = item["articleName"].ToString();
                                vr.eduCourseListId = item["eduConfListId"].ToString();
                                eduConfListId = item["eduConfListId"].ToString();
                                // versionCheckedChanged unchecks the other rows, loads this row's
                                // volumes and may add an entry through AddEduList. The next lines
                                // reselect the stored volume, remove whatever entries now exist
                                // for the grade and course, and put the stored item back at the
                                // front, so its eduConfListId and article are kept. Example: a
                                // stored entry with volume U1 and id E ends up as eduList[0] with
                                // E unchanged.
                                versionCheckedChanged(vr, new EventArgs());
                                // Must come after versionCheckedChanged, which refilled the combo
                                // and selected index 0; set earlier, this value would be
                                // overwritten.
                                vr.SelectedValue = item["volumeId"].ToString();
                                RemoveEduList("xx");
                                eduList.Insert(0, item);
                            }
                        }
                    }
                }
              
            }
            catch
            {
            }
        }
        #region 高中线程
        /// <summary>
        /// 线程函数
        /// </summary>
        private void workerGz_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on workerGz's thread. CreateUI_Gz leads to loadVersionGzList, which moves back
            // to the UI thread.
            CreateUI_Gz();
        }
        /// <summary>
        /// 完成后更新UI
        /// </summary>
        private void workerGz_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Third-tab counterpart of backgroundWorker1_RunWorkerCompleted. It sets
            // eduConfListId_Gz but not the row's eduCourseListId.
            try
            {

                foreach (Control ctrl in panelVersionListGz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vr = ctrl as VersionRow;

                        foreach (JObject item in (JArray)eduList.DeepClone())
                        {
                            if (vr.Tag.ToString() == item["versionId"].ToString() && selectedCourseCode_Gz == item["courseId"].ToString() && selectedGradeCode_Gz == item["gradeId"].ToString())
                            {
                                vr.versionChecked = true;
                                vr.progressName = item["articleName"].ToString();
                                eduConfListId_Gz = item["eduConfListId"].ToString();
                                versionGzCheckedChanged(vr, new EventArgs());
                                vr.SelectedValue = item["volumeId"].ToString();
                                RemoveEduList("gz");
                                eduList.Insert(0, item);
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }
        #endregion
        #region 初中线程
        /// <summary>
        /// 线程函数
        /// </summary>
        private void workerCz_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on workerCz's thread and reaches loadVersionCzList through CreateUI_Cz.
            CreateUI_Cz();
        }
        /// <summary>
        /// 完成后更新UI
        /// </summary>
        private void workerCz_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Second-tab counterpart of backgroundWorker1_RunWorkerCompleted. It restores matching
            // rows on panelVersionListCz and sets eduConfListId_Cz.
            try
            {

                foreach (Control ctrl in panelVersionListCz.Controls)
                {
                    if (ctrl.GetType() == typeof(VersionRow))
                    {
                        VersionRow vr = ctrl as VersionRow;

                        foreach (JObject item in (JArray)eduList.DeepClone())
                        {
                            if (vr.Tag.ToString() == item["versionId"].ToString() && selectedCourseCode_Cz == item["courseId"].ToString() && selectedGradeCode_Cz == item["gradeId"].ToString())
                            {
                                vr.versionChecked = true;
                                vr.progressName = item["articleName"].ToString();
                                eduConfListId_Cz = item["eduConfListId"].ToString();
                                versionCzCheckedChanged(vr, new EventArgs());
                                vr.SelectedValue = item["volumeId"].ToString();
                                RemoveEduList("cz");
                                eduList.Insert(0, item);
                            }
                        }
                    }
                }

            }
            catch
            {
            }

        }
        #endregion
        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            // btnOk is hidden in the designer. The visible confirm button on the first tab is
            // btnTeaching, which also calls SaveLesson.
            SaveLesson();
           
        }
        /// <summary>
        /// 关闭按钮单击事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hidden in the designer; buttonX1 is the visible close button on the first tab.
            this.Close();
        }
        /// <summary>
        /// 初中确定按钮单击事件
        /// </summary>
        private void btnCzOk_Click(object sender, EventArgs e)
        {

            // Hidden in the designer; buttonX6 is the second tab's visible confirm button.
            SaveLesson();

        }
        /// <summary>
        /// 初中关闭按钮单击事件
        /// </summary>
        private void btnCzClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 高中确定按钮单击事件
        /// </summary>
        private void btnGzOk_Click(object sender, EventArgs e)
        {

            // Hidden in the designer; buttonX8 is the third tab's visible confirm button.
            SaveLesson();

        }
        /// <summary>
        /// 高中关闭按钮单击事件
        /// </summary>
        private void btnGzClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 保存修改
        /// <summary>
        /// 保存修改
        /// </summary>
        private void SaveLesson()
        {
            // An empty list closes the dialog with OK without contacting the server, which is the
            // case after delCourse has cleared the list.
            if (this.eduList.Count == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            // Each entry, from any of the three tabs, becomes a Params object. It carries the user
            // and customer ids from LoginInfo.userInfo plus the entry's grade, course, version,
            // volume and article fields.
            foreach (JObject item in eduList)
            {
                Json param = new Json();
                // LoginInfo.userInfo is cast to JObject and indexed by key. A missing key yields
                // null, and the ToString call on it then throws.
                param.Add("userId", ((JObject)LoginInfo.userInfo)["userId"].ToString());
                param.Add("userAccount", ((JObject)LoginInfo.userInfo)["userAccount"].ToString());
                param.Add("custId", ((JObject)LoginInfo.userInfo)["custId"].ToString());
                param.Add("custAccount", ((JObject)LoginInfo.userInfo)["custAccount"].ToString());
                param.Add("gradeId", item["gradeId"].ToString());
                param.Add("gradeName", item["gradeName"].ToString());
                param.Add("courseId", item["courseId"].ToString());
                param.Add("courseName", item["courseName"].ToString());
                param.Add("versionId", item["versionId"].ToString());
                param.Add("versionName", item["versionName"].ToString());
                param.Add("volumeName", item["volumeName"].ToString());
                param.Add("volumeId", item["volumeId"].ToString());
                param.Add("articleId", item["articleId"].ToString());
                param.Add("articleName", item["articleName"].ToString());
                pars.Add("Params", param);
            }
       
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            // Unlike the other requests in this form, the save goes through PostDataEx to
            // SERVER_SAVE_COURSE_LIST.
            string ret = send.PostDataEx(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_LIST, pars);
            // On "01" the method returns with no message, and the dialog stays open with eduList
            // unchanged.
            if (ret == "01")
            {
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                 var eduConfList = LoginInfo.eduConfList;

                // OK tells the caller the list was saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // A non-zero status shows FrmOkTip with the fixed text and leaves the dialog open
                // with eduList unchanged.
                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "对不起！该出版社下没有课程";
                frm.Show();
            }
        }
        /// <summary>
        /// 保存初中修改
        /// </summary>
        private void SaveLesson_Cz()
        {
           
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("userId", ((JObject)LoginInfo.userInfo)["userId"].ToString());
            param.Add("userAccount", ((JObject)LoginInfo.userInfo)["userAccount"].ToString());
            param.Add("custId", ((JObject)LoginInfo.userInfo)["custId"].ToString());
            param.Add("custAccount", ((JObject)LoginInfo.userInfo)["custAccount"].ToString());

            param.Add("gradeId", selectedGradeCode_Cz);
            param.Add("gradeName", selectedGradeName_Cz);
            param.Add("courseId", selectedCourseCode_Cz);
            param.Add("courseName", selectedCourseName_Cz);
            param.Add("versionId", selectedVersionCode_Cz);
            param.Add("versionName", selectedVersionName_Cz);
            param.Add("volumeName", selectedVolumeItem_Cz.Text.Trim());
            param.Add("volumeId", (selectedVolumeItem_Cz.Value).ToString());
            if (selectedVolumeItem_Cz.Tag != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            var r = getFirstLesson(((this.selectedVolumeItem_Cz.Value).ToString()));
            param.Add("articleId", r.fileKey);
            param.Add("articleName", r.fileName);
            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_URL, pars);
            if (ret == "01")
            {
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                var eduConfList = LoginInfo.eduConfList;

                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "设置课程成功，您可以在“切换课程”里切换当前设置的课程";
                frm.Show();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "对不起！该出版社下没有课程";
                frm.Show();
            }
        }
        /// <summary>
        /// 保存高中修改
        /// </summary>
        private void SaveLesson_Gz()
        {
           
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("userId", ((JObject)LoginInfo.userInfo)["userId"].ToString());
            param.Add("userAccount", ((JObject)LoginInfo.userInfo)["userAccount"].ToString());
            param.Add("custId", ((JObject)LoginInfo.userInfo)["custId"].ToString());
            param.Add("custAccount", ((JObject)LoginInfo.userInfo)["custAccount"].ToString());

            param.Add("gradeId", selectedGradeCode_Gz);
            param.Add("gradeName", selectedGradeName_Gz);
            param.Add("courseId", selectedCourseCode_Gz);
            param.Add("courseName", selectedCourseName_Gz);
            param.Add("versionId", selectedVersionCode_Gz);
            param.Add("versionName", selectedVersionName_Gz);
            param.Add("volumeName", selectedVolumeItem_Gz.Text.Trim());
            param.Add("volumeId", (selectedVolumeItem_Gz.Value).ToString());
            if (selectedVolumeItem_Gz.Tag != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            ResInfo r = getFirstLesson(((this.selectedVolumeItem_Gz.Value).ToString()));
            param.Add("articleId", r.fileKey);
            param.Add("articleName", r.fileName);
            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_URL, pars);
            if (ret == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                var eduConfList = LoginInfo.eduConfList;

                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "设置课程成功，您可以在“切换课程”里切换当前设置的课程";
                frm.Show();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "对不起！该出版社下没有课程";
                frm.Show();
            }
        }
        #endregion
        /// <summary>
        /// 窗体加载默认为小学一年级
        /// </summary>
        private void FrmKcsz_Load(object sender, EventArgs e)
        {
            //小学
            lblGrade1_Click(lblGrade1, new EventArgs());
            //初中
            lblGrade7_Click(lblGrade7, new EventArgs());
            //高中
            lblGao1_Click(lblGao1, new EventArgs());
        }
        /// <summary>
        /// 显示当前选择的年级及课程
        /// </summary>
        private void InitCurrentGrade()
        {
           
            foreach (object item in this.panelCourse.Controls)
            {
                var ctrl = (Control)item;
                if (ctrl.GetType() == typeof(Label))
                {
                    var lbl = ctrl as Label;
                    if (lbl.Text == LoginInfo.CourseInfo["courseName"].ToString())
                    {
                        this.course_Click(lbl, new EventArgs());
                    }
                }
            }
            foreach (object item in this.panelCourseCz.Controls)
            {
                var ctrl = (Control)item;
                if (ctrl.GetType() == typeof(Label))
                {
                    var lbl = ctrl as Label;
                    if (lbl.Text == LoginInfo.CourseInfo["courseName"].ToString())
                    {
                        this.courseCz_Click(lbl, new EventArgs());
                    }
                }
            }
            foreach (object item in this.panelCourseGz.Controls)
            {
                var ctrl = (Control)item;
                if (ctrl.GetType() == typeof(Label))
                {
                    var lbl = ctrl as Label;
                    if (lbl.Text == LoginInfo.CourseInfo["courseName"].ToString())
                    {
                        this.courseGz_Click(lbl, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// 判断是否为选中
        /// </summary>
        private bool IsChecked()
        {
            bool result = false;
            foreach (Control ctrl in panelVersionList.Controls)
            {
                if (ctrl.GetType() == typeof(VersionRow))
                {
                    VersionRow vr = ctrl as VersionRow;
                    if (vr.versionChecked)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 初中判断是否为选中
        /// </summary>
        private bool IsChecked_Cz()
        {
            bool result = false;
            foreach (Control ctrl in panelVersionListCz.Controls)
            {
                if (ctrl.GetType() == typeof(VersionRow))
                {
                    VersionRow vr = ctrl as VersionRow;
                    if (vr.versionChecked)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 高中判断是否为选中
        /// </summary>
        private bool IsChecked_Gz()
        {
            bool result = false;
            foreach (Control ctrl in panelVersionListGz.Controls)
            {
                if (ctrl.GetType() == typeof(VersionRow))
                {
                    VersionRow vr = ctrl as VersionRow;
                    if (vr.versionChecked)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 删除小学课程设置
        /// </summary>
        private void delLesson()
        {
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("eduConfListId", eduConfListId);

            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_EDUCONFLIST_URL, pars);
            if (ret == "01")
            {
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 删除初中的课程设置
        /// </summary>
        private void delLesson_Cz()
        {
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("eduConfListId", eduConfListId_Cz);

            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_EDUCONFLIST_URL, pars);
            if (ret == "01")
            {
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 清除所有设置
        /// </summary>
        private void delCourse() {
            // The local list is emptied only when the server reports success.
            ServerHelper send = new ServerHelper();
            Json pars = new Json();
            pars.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            pars.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            // The request sends only userAccount, set from LoginInfo.UserId, with no grade or
            // course, so it is not limited to the tab whose button was pressed.
            param.Add("userAccount", LoginInfo.UserId);

            pars.Add("Params", param);
            pars.Add("AppId", BBTPublic.APPID_2);
            pars.Add("Source", BBTPublic.APPID_Type);
            string ret = send.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_EDUCONFLIST_URL, pars);
            // On "01" nothing is shown and eduList keeps its entries.
            if (ret == "01")
            {
                return;
            }
            JObject jobject = JObject.Parse(ret);
            string state = jobject["Status"].ToString();
            if ("0".Equals(state.Trim()))
            {
                FrmOkTip frm = new FrmOkTip();
                frm.label1.Text = "清除成功!";
                frm.Show();
                // Once eduList is empty, a later SaveLesson closes with OK and sends no save
                // request, unless rows are checked again first.
                this.eduList.RemoveAll();
            }
            else
            {
               
                    FrmOkTip frm = new FrmOkTip();
                    frm.label1.Text = "清除课程失败，请重试！!";
                    frm.Show();
               
                
            }
        }
        /// <summary>
        /// 清除小学所有设置
        /// </summary>
        private void delCourse1_Click(object sender, EventArgs e)
        {
            // The button is hidden in the designer; buttonX2 does the same confirm-then-delCourse
            // step on this tab.
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 清除初中所有设置
        /// </summary>
        private void delCourse2_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 清除高中所有设置
        /// </summary>
        private void delCourse3_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }

        private void lblUpdate_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }

        private void label3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 公共客户端确定按钮
        /// </summary>
        private void btnTeaching_Click(object sender, EventArgs e)
        {
            // Passes the first tab's codes to pForm, then saves the whole eduList, which may also
            // hold entries chosen on the other tabs.
            pForm.selCourseCode = selectedCourseCode;
            pForm.selVersionCode = selectedVersionCode;
            pForm.selGradeCode = selectedGradeCode;           

            SaveLesson();
        }
        /// <summary>
        /// 公共客户端关闭按钮
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult. For a form shown with ShowDialog, WinForms then
            // reports Cancel, while picClose and buttonX5 set No.
            this.Close();
        }
        /// <summary>
        /// 公共客户端清除设置
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // All three clear-settings buttons, this one and buttonX3 and buttonX4, ask for OK or
            // Cancel and then call the same delCourse.
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 高中客户端清除设置
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 初中客户端清除设置
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有已设置的课程吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            else
                delCourse();
        }
        /// <summary>
        /// 高中客户端确定按钮
        /// </summary>
        private void buttonX8_Click(object sender, EventArgs e)
        {
            // Third-tab confirm: passes the "gz" codes to pForm before the shared SaveLesson.
            pForm.selCourseCode = selectedCourseCode_Gz;
            pForm.selVersionCode = selectedVersionCode_Gz;
            pForm.selGradeCode = selectedGradeCode_Gz;

            SaveLesson();
        }
        /// <summary>
        /// 高中客户端关闭
        /// </summary>
        private void buttonX7_Click(object sender, EventArgs e)
        {
            // Third-tab close, with the same result as buttonX1_Click.
            Close();
        }
        /// <summary>
        /// 初中客户端确定
        /// </summary>
        private void buttonX6_Click(object sender, EventArgs e)
        {
            // Second-tab confirm: passes the "cz" codes to pForm before the shared SaveLesson,
            // which posts entries from every tab.
            pForm.selCourseCode = selectedCourseCode_Cz;
            pForm.selVersionCode = selectedVersionCode_Cz;
            pForm.selGradeCode = selectedGradeCode_Cz;

            SaveLesson();
        }
        /// <summary>
        /// 初中客户端关闭
        /// </summary>
        private void buttonX5_Click(object sender, EventArgs e)
        {
            // The second-tab close sets No first, as picClose does, while buttonX1 and buttonX7
            // close without setting a result.
            this.DialogResult = DialogResult.No;
            Close();
        }

        private void superTabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {

        }

    }
}
