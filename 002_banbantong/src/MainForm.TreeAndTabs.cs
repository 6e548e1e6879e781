/*
 * Holds the main window's state and drives its startup, lesson tree, source tabs and list loading.
 * On load the window fills its header from LoginInfo, highlights the teaching tab and builds the
 * tree; selecting a tree node triggers tvUnits_AfterSelect, which loads the "teach" list and saves
 * the lesson with SetCourse. Each tab click goes through ShowSource to loadList, which sets
 * lessonFlag, clears the panels and starts workerLoadData behind a modal busy form. On the worker
 * thread, workerLoadData_DoWork reads lessonFlag to choose a loader, and that loader fills the
 * shared lessonList and lessonTotal. For this reason lessonFlag must be set before the worker
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using banbantong.tool;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// The main window's own part: its state, its start, the lesson tree, the source tabs and
    /// the loading of each source's list.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The source shown: teach, my, quyu (region), xiaoben (school) or class.
        /// </summary>
        private string lessonFlag = "teach";
        private string defaultfilePath = "";
        /// <summary>
        /// The type code of the next upload (2, 18 or 9); each upload handler sets it right before
        /// calling panelTop1_UpLoadClick.
        /// </summary>
        private string uploadType = "";
        /// <summary>
        /// Rows of the source being shown; the list loaders append to it, and TeachingResources
        /// swaps it out and back.
        /// </summary>
        internal JArray lessonList = new JArray();
        private JArray Icon_LessonList = new JArray();
        private JArray TeachKjList = new JArray(), TeachXtList = new JArray(), TeachTzList = new JArray(), TeachJAList = new JArray();
        private JArray MyJaList = new JArray(), MyKjList = new JArray(), MyXtList = new JArray(), MyTzList = new JArray();
        private JArray MyDzkbList = new JArray(), MyDxaList = new JArray(), MyLpList = new JArray(), MyTestList = new JArray();
        private int lessonPageSize, lessonTotal, beginIndex, endIndex, locationX, locationY;
        /// <summary>
        /// Pixel height of one list row; InitPageValue divides the list panel's height by it.
        /// </summary>
        private int lessonRowHeight = 34;
        /// <summary>
        /// The icon view's paging values, the counterpart of lessonPageSize and lessonTotal.
        /// </summary>
        private int Icon_PageSize, Icon_Total, Icon_Begin, Icon_End;
        private PageForms pageForm;
        private tool.FrmDownProgress fpb;
        private OpaqueCommand cmd = new OpaqueCommand();
        private FrmPeopleSelect formLineSee;
        private BBTRecord_2 bbtRecord;
        private Form loginForm;
        private bool _mainAndVisible, _KjVisible, _KjTopVisible, _IsLineVideo;

        public MainForm(Form loginForm)
        {
            InitializeComponent();
            this.loginForm = loginForm;
            // Stores this window in a static field so other code can reach it.
            BBTPublic.bbtMainForm = this;
            // The teacher's classes (LoginInfo.classList) come from the teacher-info call.
            UserAuth.UserId = LoginInfo.UserId;
            // openId takes the "userId" value of userInfo, while UserId comes from
            // LoginInfo.UserId.
            UserAuth.openId = LoginInfo.userInfo["userId"].ToString();
            UserAuth.password = LoginInfo.password;
            // Called only after the UserAuth fields above are filled.
            PublicClass.Get_LoginInfo();
        }

        /// <summary>
        /// Opens a resource in the viewer.
        /// </summary>
        public void OpenWin(ResInfo resInfo)
        {
            // A viewer is created only when none exists or the last one was closed and disposed,
            // so one viewer window is reused.
            if (pageForm == null || pageForm.IsDisposed)
            {
                pageForm = new PageForms(this);
            }
            // The resource is handed over before Show, so the viewer appears with it already open.
            pageForm.openForm(resInfo);
            pageForm.Show();
        }

        /// <summary>
        /// 课程切换.
        /// </summary>
        public void lessonChange()
        {
            // Reuses that link's click handler, passing null for both sender and args.
            linkLabel5_LinkClicked(null, null);
        }

        /// <summary>
        /// Tells that the account has signed in on another computer.
        /// </summary>
        public void showMessage()
        {
            // Shown modelessly, so the caller goes on without waiting for the tip to close.
            new FrmOkTip { label1 = { Text = "您的账号已在其他地方登录，请重新登录!" } }.Show();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Esc (hotkey id 27, its key code) stops a screen recording from anywhere; see WndProc.
            Win32API.RegisterHotKey(Handle, 27, 0, (uint)Keys.Escape);
            // The county name is left out when it equals the city name, so the label does not
            // repeat it; e.g. province P, city C, county C, school S gives "PCS".
            if (LoginInfo.userInfo["cityName"].ToString().Equals(LoginInfo.userInfo["countryName"].ToString()))
            {
                this.lblSchool.Text = LoginInfo.userInfo["proviceName"].ToString() + LoginInfo.userInfo["cityName"].ToString() + LoginInfo.userInfo["custName"].ToString();
            }
            else
            {
                this.lblSchool.Text = LoginInfo.userInfo["proviceName"].ToString() + LoginInfo.userInfo["cityName"].ToString() + LoginInfo.userInfo["countryName"].ToString() + LoginInfo.userInfo["custName"].ToString();
            }
            this.labelUserInfo.Text = LoginInfo.userInfo["userName"].ToString();
            // The teaching tab is highlighted first because the tree load selects a node, and that
            // selection loads the teaching list.
            SelectTab(labelScRes);
            loadTreeView();
        }

        /// <summary>
        /// Rebuilds the lesson tree of the current volume (three levels) and selects the lesson
        /// last taught, which loads its teaching resources.
        /// </summary>
        private void loadTreeView()
        {
            tvUnits.Nodes.Clear();
            Json json = new Json();
            // "hh" is the 12-hour hour with no AM/PM mark.
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("volumeId", LoginInfo.volumeId);
            json.Add("Params", jsonParam);
            string result = new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GETCOURSETREE_URL, json);
            // "01" is the value this code treats as a failed request; the tree is then left empty,
            // since it was cleared above.
            if (result == "01")
            {
                return;
            }
            JObject jb = JObject.Parse(result);
            // A Status other than "0" counts as failure and also leaves the tree empty.
            if (!"0".Equals(jb["Status"].ToString()))
            {
                return;
            }
            JArray nodes = (JArray)jb["Result"];
            // Roots are the entries whose ParentId is the volume id, and the depth of 3 limits the
            // tree to three levels below the volume.
            AddNodes(tvUnits.Nodes, nodes, LoginInfo.volumeId, 3);
            tvUnits.ExpandAll();
            // Node Tags hold CourseListId, so the saved articleId is matched against them; if
            // nothing matches, the first root is chosen. Setting SelectedNode raises AfterSelect.
            TreeNode lesson = FindNode(tvUnits.Nodes, LoginInfo.CourseInfo["articleId"].ToString());
            tvUnits.SelectedNode = lesson ?? (tvUnits.Nodes.Count > 0 ? tvUnits.Nodes[0] : null);
        }

        /// <summary>
        /// Scans the whole flat array once for every parent. Depth falls by one at each level and
        /// nothing is added at 0, so deeper entries are dropped. Example: unit U (ParentId V),
        /// lesson L (ParentId U) and section S (ParentId L) are added at depths 3, 2 and 1; any
        /// child of S is skipped.
        /// </summary>
        private static void AddNodes(TreeNodeCollection parent, JArray nodes, string parentId, int depth)
        {
            foreach (JObject jo in nodes)
            {
                if (depth > 0 && jo["ParentId"].ToString() == parentId)
                {
                    TreeNode tn = new TreeNode(jo["CourseListName"].ToString()) { Tag = jo["CourseListId"].ToString() };
                    parent.Add(tn);
                    AddNodes(tn.Nodes, nodes, jo["CourseListId"].ToString(), depth - 1);
                }
            }
        }

        /// <summary>
        /// Depth-first and in tree order, it returns the first node whose Tag matches. Tags are
        /// never null here because AddNodes sets every Tag.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, string articleId)
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNode found = tn.Tag.ToString() == articleId ? tn : FindNode(tn.Nodes, articleId);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// A lesson picked in the tree: its teaching resources are listed, and it is saved as the
        /// lesson the teacher has reached.
        /// </summary>
        private void tvUnits_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            // Index is the node's position among its siblings, not in the whole tree.
            LoginInfo.curNodeIndex = e.Node.Index;
            BBTPublic.parentId = e.Node.Tag.ToString();
            BBTPublic.parentName = e.Node.Text;
            // Choosing a lesson always switches back to the teaching tab, whatever tab was open.
            SelectTab(labelScRes);
            lessonFlag = "teach";
            loadList(lessonFlag);
            // Runs after loadList returns, that is, after its busy dialog has closed.
            SetCourse(e.Node.Tag.ToString(), e.Node.Text);
        }

        /// <summary>
        /// Saves the lesson reached in the current course (saveSetCourse); the course is then read
        /// back as it is saved.
        /// </summary>
        private void SetCourse(string articleId, string articleName)
        {
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            // Account fields come from userInfo and course fields from CourseInfo, so both must
            // hold every listed key or ToString throws.
            foreach (string key in new[] { "userId", "userAccount", "custId", "custAccount" })
            {
                jsonParam.Add(key, LoginInfo.userInfo[key].ToString());
            }
            foreach (string key in new[] { "gradeId", "gradeName", "courseId", "courseName", "versionId", "versionName", "volumeName", "volumeId" })
            {
                jsonParam.Add(key, LoginInfo.CourseInfo[key].ToString());
            }
            jsonParam.Add("articleId", articleId);
            jsonParam.Add("articleName", articleName);
            json.Add("Params", jsonParam);
            string result = new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_URL, json);
            // The "01" check comes first, so a failed request is never parsed.
            if (result != "01" && "0".Equals(JObject.Parse(result)["Status"].ToString()))
            {
                // On success CourseInfo becomes the first entry of eduConfList; a null or empty
                // list keeps the current CourseInfo.
                JArray courses = LoginInfo.eduConfList;
                if (courses != null && courses.Count > 0)
                {
                    LoginInfo.CourseInfo = courses[0] as JObject;
                }
            }
        }

        /// <summary>
        /// Inverts the colours of the chosen label and resets the other four; a label outside the
        /// five resets them all.
        /// </summary>
        private void SelectTab(Label tab)
        {
            foreach (Label label in new[] { labelScRes, labelMyRes, lblAreaRes, lblLocalRes, lblClassRes })
            {
                label.BackColor = label == tab ? Color.FromArgb(44, 89, 118) : Color.White;
                label.ForeColor = label == tab ? Color.White : Color.FromArgb(44, 89, 118);
            }
        }

        private void ShowSource(Label tab, string flag)
        {
            // With no lesson selected, a tab click is ignored and the highlight does not change.
            if (tvUnits.SelectedNode == null)
            {
                return;
            }
            SelectTab(tab);
            lessonFlag = flag;
            loadList(lessonFlag);
        }

        private void labelScRes_Click(object sender, EventArgs e) { ShowSource(labelScRes, "teach"); }
        private void labelMyRes_Click(object sender, EventArgs e) { ShowSource(labelMyRes, "my"); }
        private void lblAreaRes_Click(object sender, EventArgs e) { ShowSource(lblAreaRes, "quyu"); }
        private void lblLocalRes_Click(object sender, EventArgs e) { ShowSource(lblLocalRes, "xiaoben"); }
        private void lblClassRes_Click(object sender, EventArgs e) { ShowSource(lblClassRes, "class"); }

        /// <summary>
        /// Loads the list of one source (teach, my, quyu, xiaoben, class) for the selected lesson
        /// behind the busy popup; workerLoadData_RunWorkerCompleted then shows it.
        /// </summary>
        private void loadList(string type)
        {
            // While a load is running, the request is dropped without changing lessonFlag, so
            // repeated clicks cannot start a second worker.
            if (tvUnits.SelectedNode == null || workerLoadData.IsBusy)
            {
                return;
            }
            // Must be set before RunWorkerAsync, because DoWork reads lessonFlag on the worker
            // thread to pick the loader.
            lessonFlag = type;
            lessonList = new JArray();
            lessonTotal = 0;
            panelList.Controls.Clear();
            panelIconList.Controls.Clear();
            panelTop1.uploadVisible = false;
            // The selected node's Tag (its CourseListId) is the worker's argument.
            workerLoadData.RunWorkerAsync(tvUnits.SelectedNode.Tag.ToString());
            FrmProgressBar busy = new FrmProgressBar();
            busy.progressText = "正在加载数据，请稍候...";
            progressForm = busy;
            // ShowDialog blocks here until the busy form closes, so the lines after it run only
            // once the form is gone.
            progressForm.ShowDialog(this);
            loadingPanel.Visible = false;
            // Maps teach to "0", my to "1", quyu to "3", and both xiaoben and class to "2".
            LoginInfo.Tnum = type == "teach" ? "0" : type == "my" ? "1" : type == "quyu" ? "3" : "2";
        }

        private void workerLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            string courseListId = (string)e.Argument;
            switch (lessonFlag)
            {
                case "teach":
                    // The four teaching category lists are reset before each teaching load, which
                    // asks for page 1 with up to 1000 rows.
                    TeachKjList = new JArray();
                    TeachXtList = new JArray();
                    TeachTzList = new JArray();
                    TeachJAList = new JArray();
                    loadLessonList(courseListId, 1, 1000);
                    break;
                case "my":
                    loadMyResList(courseListId, 1, 1000);
                    break;
                case "quyu":
                    // Region and school use the same URL and differ only by flag; class resources
                    // use their own URL and no flag.
                    loadResList(ServerConfig.SERVER_QUYU_RES_URL, "province");
                    break;
                case "xiaoben":
                    loadResList(ServerConfig.SERVER_QUYU_RES_URL, "myschool");
                    break;
                case "class":
                    loadResList(ServerConfig.SERVER_GET_CLASS_RES, null);
                    break;
            }
        }

        /// <summary>
        /// The region or school list (quyuRes with flag province or myschool) of the current
        /// course, or the resources shared with the teacher's class circles (flag null); each
        /// class resource shows its circle's name in place of its time.
        /// </summary>
        private void loadResList(string url, string flag)
        {
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("pageNum", "1");
            jsonParam.Add("limit", "1000");
            jsonParam.Add("isCountSize", "1");
            // Course filters are sent only for region and school lists, whose flag is non-null.
            if (flag != null)
            {
                jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
                jsonParam.Add("specialIds", "");
                jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
                jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
                jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
                jsonParam.Add("flag", flag);
                jsonParam.Add("resName", "");
            }
            json.Add("Params", jsonParam);
            string result = new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + url, json);
            if (result == "01")
            {
                return;
            }
            JObject jb = JObject.Parse(result);
            if (!"0".Equals(jb["Status"].ToString()))
            {
                return;
            }
            // Region and school items are rows as they stand. Each class item is a circle whose
            // ResList is flattened into rows, and CreateTime is overwritten with the circle name;
            // e.g. a circle "Class 1" with three resources gives three rows that all show "Class
            // 1".
            foreach (JObject item in (JArray)jb["Result"])
            {
                if (flag != null)
                {
                    lessonList.Add(item);
                    continue;
                }
                foreach (JObject res in (JArray)item["ResList"])
                {
                    res["CreateTime"] = item["classCircleName"].ToString();
                    lessonList.Add(res);
                }
            }
            // Counted after flattening, so it is the number of rows, not of circles.
            lessonTotal = lessonList.Count;
        }

        /// <summary>
        /// Rows per page of the list, and the pager at page 1.
        /// </summary>
        private void InitPageValue()
        {
            // Example: a 340 px panel holds 340/34 = 10 rows; 25 rows then make (25+9)/10 = 3
            // pages. With 0 rows, Max still gives one page, and pageSize here holds the page
            // count.
            lessonPageSize = Math.Max(1, panelList.Height / lessonRowHeight);
            pageEx1.dataCount = lessonTotal;
            pageEx1.pageSize = Math.Max(1, (lessonTotal + lessonPageSize - 1) / lessonPageSize);
            pageEx1.pageNo = 1;
        }

        /// <summary>
        /// Tiles per page of the icon view, and the pager at page 1.
        /// </summary>
        private void Icon_InitPageValue()
        {
            Size tile = new LargeView().Size;
            // Each tile takes its size plus a 6 px gap; e.g. a 700x500 panel with 160x200 tiles
            // fits 700/166 = 4 columns by 500/206 = 2 rows, so 8 per page.
            Icon_PageSize = Math.Max(1, (panelIconList.Width / (tile.Width + 6)) * (panelIconList.Height / (tile.Height + 6)));
            // Counts Icon_LessonList, not lessonList.
            Icon_Total = Icon_LessonList.Count;
            pageEx1.dataCount = Icon_Total;
            pageEx1.pageSize = Math.Max(1, (Icon_Total + Icon_PageSize - 1) / Icon_PageSize);
            pageEx1.pageNo = 1;
        }

        /// <summary>
        /// A row picked in the list: it is highlighted and shows the buttons its source allows.
        /// </summary>
        private void labelClick(object sender, EventArgs e)
        {
            // Rows are compared by reference, and controls that are not LessonRow are skipped; a
            // sender that is not a LessonRow leaves every row unpicked.
            LessonRow lr = sender as LessonRow;
            foreach (Control control in panelList.Controls)
            {
                LessonRow row = control as LessonRow;
                if (row != null)
                {
                    bool picked = row == lr;
                    row.lessonBackColor = picked ? Color.FromArgb(157, 203, 246) : Color.Transparent;
                    row.downVisible = picked;
                    row.downLoadVisible = picked;
                    row.shareVisible = picked;
                    // Delete appears only in my resources and add only in the other sources, so a
                    // picked row never shows both.
                    row.delVisible = picked && lessonFlag == "my";
                    row.addVisible = picked && lessonFlag != "my";
                }
            }
        }

        /// <summary>
        /// Each of these list-row handlers forwards to the matching icon-view handler with the same
        /// arguments.
        /// </summary>
        private void labelDoubleClick(object sender, EventArgs e) { OpenClick(sender, e); }
        private void labelDownLoadClick(object sender, EventArgs e) { DownClick(sender, e); }
        private void labelDelClick(object sender, EventArgs e) { IconDelClick(sender, e); }
        private void ShareClick(object sender, EventArgs e) { ShareClassClick(sender, e); }
        private void ShareXB_Click(object sender, EventArgs e) { ShareXbClick(sender, e); }
        private void AddClick(object sender, EventArgs e) { IconAddMyRes(sender, e); }

        /// <summary>
        /// Uploads to my resources: 授课资源 (type 2), 电子课本 (18), 我的微课 (9).
        /// </summary>
        private void upload_Click(object sender, EventArgs e) { uploadType = "2"; panelTop1_UpLoadClick(sender, e); }
        private void uploadDzkb_Click(object sender, EventArgs e) { uploadType = "18"; panelTop1_UpLoadClick(sender, e); }
        private void upload_Click_2(object sender, EventArgs e) { uploadType = "9"; panelTop1_UpLoadClick(sender, e); }

        /// <summary>
        /// The icon view's upload button uploads into the category tab that is chosen.
        /// </summary>
        private void panelTop1_Upload(object sender, EventArgs e)
        {
            // The category tab picks the type: dzkb gives 18, lp gives 9, and any other gives 2.
            uploadType = panelTop1.resClass == "dzkb" ? "18" : panelTop1.resClass == "lp" ? "9" : "2";
            panelTop1_UpLoadClick(sender, e);
        }

        /// <summary>
        /// Adds a resource to my resources (addMyRes) unless it is there already.
        /// </summary>
        private void AddMyRes(string resId, string resType)
        {
            // Duplicates are checked before posting, so an existing resource never reaches
            // addMyRes.
            if (FrmLessonResource.ResExist(resId))
            {
                new FrmOkTip { label1 = { Text = "该资源已在我的资源中" } }.Show();
                return;
            }
            string result = FrmLessonResource.PostAddMyRes(resId, resType);
            FrmOkTip tip = new FrmOkTip();
            // "01" shows the network message; Status "0" shows success; any other status shows the
            // server's Msg after the failure text.
            tip.label1.Text = result == "01" ? "网络连接不畅，请稍后再试" : "0".Equals(JObject.Parse(result)["Status"].ToString()) ? "已加入我的资源" : "加入失败：" + JObject.Parse(result)["Msg"];
            tip.Show();
        }

        /// <summary>
        /// Waits until the local recording of a row has been uploaded, then stops its bar.
        /// </summary>
        private void flvState_DoWork(object sender, DoWorkEventArgs e)
        {
            // The row's Tag must be its JObject, holding ResId.
            LessonRow row = e.Argument as LessonRow;
            JObject jo = row.Tag as JObject;
            BackgroundWorker bw = sender as BackgroundWorker;
            // Polls the local record once a second on the worker thread. It stops when the record
            // is gone, when its isUpload is "1", or when cancellation is requested.
            while (!bw.CancellationPending)
            {
                DAL.FlvRes flv = DAL.FlvResDAL.get(jo["ResId"].ToString());
                if (flv == null || "1".Equals(flv.isUpload))
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }
            // The row is passed back as the result so that the completion handler, on the UI
            // thread, can hide its bar.
            e.Result = row;
        }

        private void flvState_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LessonRow row = e.Result as LessonRow;
            if (row != null)
            {
                row.progressVisible = false;
            }
            ((BackgroundWorker)sender).Dispose();
        }

        /// <summary>
        /// The lesson's teaching resources as loadLessonList lists them (for the viewer's chooser),
        /// leaving the list this window shows as it was.
        /// </summary>
        internal JArray TeachingResources(string courseListId)
        {
            // loadLessonList writes into lessonList and lessonTotal, so both are saved here and
            // restored after the load.
            JArray shown = lessonList;
            int total = lessonTotal;
            lessonList = new JArray();
            loadLessonList(courseListId, 1, 1000);
            JArray list = lessonList;
            lessonList = shown;
            lessonTotal = total;
            return list;
        }

        /// <summary>
        /// The teacher's download folder, users\&lt;account&gt;\下载 beside the program.
        /// </summary>
        private string getUserFolder()
        {
            // Built from the program's folder and the account name; CreateDirectory also creates
            // any missing parent folders and does nothing if the folder already exists.
            string path = Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"] + "\\下载";
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
