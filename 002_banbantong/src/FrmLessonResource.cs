/*
 * Shows the units of the current textbook volume as a paged tree and, for the selected unit, a
 * paged list of resources in five tabs: textbook, area, school, class and personal. Choosing a
 * node or a tab sets lessonFlag and calls loadList. loadList starts workerLoadData to run the
 * matching loader off the UI thread, then waits in a modal progress dialog until the completion
 * handler disposes it and draws page 1 with the matching Init*Rows method. The loaders fill shared
 * per-category arrays and flatten them into lessonList, with placeholder entries that render as
 * group headers; paging redraws slices of that array without going back to the server. Row events
 * open, download, share, add or delete a resource, using further BackgroundWorkers for transfers,
 * deletes, uploads and for polling the upload state of local recordings. Identity and course
 * context come from LoginInfo, and most server calls treat a reply of exactly "01" as a failed
 * request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using banbantong.tool;
using banbantong.Utils;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using banbantong.DAL;
using System.Threading;
using DevComponents.DotNetBar;
namespace banbantong
{
    public partial class FrmLessonResource : Form
    {
        public TreeNode preNode;
        public TreeNode nextNode;
        /// <summary>
        /// Modal loading dialog. loadList replaces it with a new instance before each ShowDialog,
        /// and workerLoadData_RunWorkerCompleted disposes it, which is what makes that ShowDialog
        /// call return.
        /// </summary>
        FrmProgressBar progressForm;
        private string _lessonType;
        public string lessonType
        {
            get { return _lessonType; }
            set { _lessonType = value; }
        }
        /// <summary>
        /// Main window passed to the constructor. Completion handlers call Select on it before
        /// closing their dialogs, and worker_RunWorkerCompleted opens downloaded files through its
        /// OpenWin.
        /// </summary>
        MainForm pForm;
        /// <summary>
        /// Current download progress dialog, replaced for every download. The ProgressChanged
        /// handlers write into its progress bar, so it has to be the new instance by the time the
        /// first progress event runs on the UI thread.
        /// </summary>
        FrmDownProgress fpb;
        /// <summary>
        /// Tree rows per page of the unit tree, set by loadTreeView; pageNo is the tree page count
        /// derived from it and RecordCount.
        /// </summary>
        public int pageSize = 0;
        public int pageNo = 0;
        /// <summary>
        /// Number of entries in the last course-tree response, counting every level, so it sizes
        /// the tree page count from all returned entries, not only from the nodes that were added.
        /// </summary>
        int RecordCount = 0;
        /// <summary>
        /// 1-based tree page currently scrolled into the clip panel. The paging code moves the tree
        /// by one panelTvParent height per page step, so the tree's Y offset follows minus
        /// (currentPage - 1) times that height.
        /// </summary>
        int currentPage = 1;
        int counter = 0;
        /// <summary>
        /// Resource rows per page. The 10 is only a start value: loadList sets it to 0 and
        /// InitPageValues recomputes it from the list panel height before any load.
        /// </summary>
        int lessonPageSize = 10;
        /// <summary>
        /// 1-based resource page shown in panelLessonList; loadList resets it to 1 and the
        /// myPageEx1 handlers move it by one.
        /// </summary>
        int lessonCurrentPage = 1;
        /// <summary>
        /// Pixel height of every header and resource row, and the divisor InitPageValues uses for
        /// lessonPageSize.
        /// </summary>
        int lessonRowHeight = 40;
        /// <summary>
        /// Resource page count, the ceiling of lessonTotal / lessonPageSize, computed by each
        /// loader. It stays 0 when a loader returns early, which InitLessonPageButtons shows as
        /// 1/1.
        /// </summary>
        int lessonPageNo = 0;
        /// <summary>
        /// Number of entries in lessonList, headers included; each Init*Rows method refreshes it
        /// before slicing a page.
        /// </summary>
        int lessonTotal = 0;
        /// <summary>
        /// Selects the active tab and thus the load, render and paging branch that runs: teach, my,
        /// quyu, xiaoben or class. Every dispatcher compares against these literals, so a new tab
        /// needs a branch in loadList, workerLoadData_DoWork, workerLoadData_RunWorkerCompleted and
        /// both myPageEx1 handlers.
        /// </summary>
        string lessonFlag = "teach";
        /// <summary>
        /// Combined species filter sent only by getLessonTotal for the teach query; loadLessonList
        /// instead sends each species code in its own request.
        /// </summary>
        string speciesId = "T01,T002;|T01,T003;|T01,T004;";
        /// <summary>
        /// Combined resource-type filter sent only by getLessonTotal for the non-teach query.
        /// </summary>
        string resourceType = "1|2|3";
        string[] menus = { "Unit1", "Unit2", "Unit3", "Unit4", "Unit4", "Unit5", "Unit6", "Unit7", "Unit8", "Unit9", "Unit10", "Unit11", "Unit12", "Unit13", "Unit14" };
        /// <summary>
        /// Flattened contents of the active tab in display order. For the teach and my tabs it
        /// interleaves placeholder objects, marked through SpeciesId or RESOURCETYPE, that render
        /// as group headers; paging slices this array, so headers take up row slots like resources
        /// do.
        /// </summary>
        JArray lessonList = new JArray();
        /// <summary>
        /// Per-category results of the textbook tab. Each gets a placeholder inserted at index 0,
        /// so Count - 1 is the number of real resources shown in its header.
        /// </summary>
        JArray TeachKjList = new JArray();
        JArray TeachXtList = new JArray();
        JArray TeachTzList = new JArray();
        JArray TeachJAList = new JArray();
        /// <summary>
        /// Per-category results of the personal tab, filled by loadMyResList: MyJaList holds type
        /// 2, MyKjList type 1, MyXtList type 3, MyTzList type 4, MyDxaList type 12 and MyLpList
        /// type 9 plus local recordings.
        /// </summary>
        JArray MyKjList = new JArray();
        JArray MyJaList = new JArray();
        JArray MyXtList = new JArray();
        JArray MyTzList = new JArray();
        JArray MyLpList = new JArray();
        JArray MyDxaList = new JArray();
        /// <summary>
        /// Last folder picked in labelDownLoadClick; while it is empty the folder dialog starts at
        /// getUserFolder().
        /// </summary>
        string defaultfilePath = "";
        /// <summary>
        /// Overlay shown over the form during deletes and uploads; a new instance is made for each
        /// and the matching RunWorkerCompleted handler hides it.
        /// </summary>
        OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// Scratch counter that FindNode1 fills with the 1-based preorder position of the selected
        /// node; NextTreeNode and PreTreeNode reset it before each search.
        /// </summary>
        int NodeCounter = 0;
        /// <summary>
        /// Sets lessonFlag to "my" before anything loads. Selecting the saved article during Load
        /// goes through tvUnits_AfterSelect_1, which switches it to "teach", so the first list
        /// drawn is the textbook tab when that article is found in the tree.
        /// </summary>
        public FrmLessonResource(MainForm frmMain)
        {
            InitializeComponent();
            lessonFlag = "my";
            progressForm = new FrmProgressBar();
            pForm = frmMain;

        }

        /// <summary>
        /// Lets the user pick another lesson in FrmLessonSelect; only an OK result rebuilds the
        /// unit tree, which also reselects the article stored in LoginInfo.CourseInfo.
        /// </summary>
        private void pictureBox_Down_Click(object sender, EventArgs e)
        {
            FrmLessonSelect frm = new FrmLessonSelect();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                loadTreeView();
            }
        }

        /// <summary>
        /// Dropping this one message keeps the default handler from clearing the window background
        /// before painting; every other message goes on to the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref   Message m)
        {
            if (m.Msg == 0x0014) // 禁掉清除背景消息
                return;
            base.WndProc(ref   m);
        }

        public void RefMyRes()
        {
            lessonList = new JArray();
            labelScRes.BackColor = Color.FromArgb(205, 243, 195);
            labelMyRes.BackColor = Color.FromArgb(120, 214, 105);
            labelScRes.ForeColor = Color.FromArgb(120, 214, 105);
            labelMyRes.ForeColor = Color.FromArgb(248, 252, 249);
            lessonFlag = "my";
            loadList(lessonFlag);
        }

        /// <summary>
        /// On systems other than XP the window is created with one extra extended-style bit OR-ed
        /// into the base parameters; on XP the base parameters are returned untouched.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (SystemVersion.IsWindowsXP) 
                    return base.CreateParams;
                else
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle = cp.ExStyle | 0x02000000;
                    return cp;
                }
            }
        }

        /// <summary>
        /// Colors are applied before the tree is built; loadTreeView then selects the saved
        /// article, and that selection triggers the first resource load through the tree's
        /// AfterSelect handler.
        /// </summary>
        private void FrmLessonResource_Load(object sender, EventArgs e)
        {
            InitControlValue();
            loadTreeView();
        }

        /// <summary>
        /// Rebuilds the unit tree from the course-tree service for LoginInfo.volumeId, reselects
        /// the saved article and scrolls the tree to its page. It runs on the UI thread and waits
        /// for the request to return.
        /// </summary>
        public void loadTreeView()
        {

            // Puts the tree back at the top of its clip panel, undoing any offset left by earlier
            // paging; InitTvPageValues later shifts it from this origin.
            tvUnits.Location = new Point(3, 0);
            lblCurrentLesson.Text = LoginInfo.volumeName + LoginInfo.gradeAndCourseName;
            tvUnits.Nodes.Clear();
            // One row fewer than fit: at the designer height of 382 px and 40 px rows, 382 / 40 =
            // 9, so pageSize is 8 and the clip panel below becomes 8 * 40 = 320 px tall. The clip
            // panel shows one page; paging moves the taller tree inside it.
            pageSize = panelTreeView.Height / tvUnits.ItemHeight-1;
            panelTvParent.Height = pageSize * tvUnits.ItemHeight;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            // Request envelope used throughout this class: StreamingNo and TimeStamp come from the
            // local clock and Params carries the request fields.
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("volumeId", LoginInfo.volumeId);
            json.Add("Params", jsonParam);

            // A reply of exactly "01" leaves the tree empty and skips page setup; any other reply
            // is parsed as JSON.
            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GETCOURSETREE_URL, json);
            if ("01".Equals(result))
            {
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                if ("0".Equals(Status.Trim()))
                {
                    JArray resultList = (JArray)jb["Result"];
                    // The TreeView is made tall enough for every returned entry, since Scrollable
                    // is off; 30 entries give 30 * 40 = 1200 px, and only the part inside
                    // panelTvParent is visible.
                    this.tvUnits.Height = resultList.Count * this.tvUnits.ItemHeight;
                    RecordCount = resultList.Count;
                    foreach (JObject jo in resultList)
                    {
                        string courseListName = jo["CourseListName"].ToString();
                        string parentId = jo["ParentId"].ToString();

                        // Builds at most three levels: entries whose ParentId equals the volume id
                        // become roots, then their children and grandchildren are found by
                        // scanning the whole result list again. Entries nested deeper, or whose
                        // parent chain never reaches the volume, are not added.
                        if (!string.IsNullOrEmpty(parentId))
                        {
                            if (parentId.Equals(LoginInfo.volumeId))
                            {
                                counter++;
                                TreeNode tn = new TreeNode();
                                tn.Text = jo["CourseListName"].ToString();
                                tn.Tag = jo["CourseListId"].ToString();
                                // Root nodes use image 1 in both states; the two lower levels
                                // switch from image 3 to image 4 when selected.
                                tn.ImageIndex = 1;
                                tn.SelectedImageIndex = 1;
                                this.tvUnits.Nodes.Add(tn);

                                foreach (JObject c in resultList)
                                {
                                    if (c["ParentId"].ToString() == jo["CourseListId"].ToString())
                                    {
                                        TreeNode tn1 = new TreeNode();
                                        tn1.Text = c["CourseListName"].ToString();
                                        tn1.Tag = c["CourseListId"].ToString();
                                        tn1.ImageIndex = 3;
                                        tn1.SelectedImageIndex = 4;
                                        tn.Nodes.Add(tn1); 
                                        
                                        foreach (JObject c2 in resultList)
                                        {
                                            if (c2["ParentId"].ToString() == c["CourseListId"].ToString())
                                            {
                                                TreeNode tn2 = new TreeNode();
                                                tn2.Text = c2["CourseListName"].ToString();
                                                tn2.Tag = c2["CourseListId"].ToString();
                                                tn2.ImageIndex = 3;
                                                tn2.SelectedImageIndex = 4;
                                                tn1.Nodes.Add(tn2);
                                            }
                                        }

                                     
                                    }
                                }
                            }
                        }

                    }
                }
                
                // Every node is expanded up front; the designer hides lines and plus/minus
                // buttons, so all rows are laid out at once and paging can count them.
                this.tvUnits.ExpandAll();

               TreeNodeCollection tc= this.tvUnits.Nodes;
                try
                {
                    // Selects the node whose Tag equals the saved articleId; setting SelectedNode
                    // raises AfterSelect, which loads that unit's resources. Any exception here,
                    // such as a missing CourseInfo entry or a node without a Tag, is dropped so
                    // the tree still gets its paging set up.
                    FindNode(tc, LoginInfo.CourseInfo["articleId"].ToString());
                }
                catch (Exception)
                {
                }
                // Page state is computed only after the tree is filled and the selection made,
                // because InitTvPageValues shifts the tree to the selected article's page.
                InitTvPageValues();
                InitTreePageButtons();
            }
        }

        /// <summary>
        /// Depth-first search over all nodes that does not stop at a match, so when several nodes
        /// share the Tag the last one visited ends up selected and highlighted.
        /// </summary>
        private void FindNode(TreeNodeCollection tc, string articleId)
        {
            foreach (TreeNode tn in tc)
            {

                if (tn.Tag.ToString() == articleId)
                {
                    this.tvUnits.SelectedNode = tn;
                    tvUnits.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                    tvUnits.SelectedNode.ForeColor = Color.White;
                    tvUnits.Focus();
                }
                FindNode(tn.Nodes, articleId);
            }
        }

        /// <summary>
        /// Runs on workerLoadData's thread. Posts the teaching-resource request four times,
        /// changing only speciesId, and keeps each answer in its own list with a header placeholder
        /// at the front. The pageno and pagesize arguments do not reach the request, which always
        /// asks for page 1 with limit 1000. Results land in form fields and are drawn later by
        /// InitLessonRows on the UI thread.
        /// </summary>
        private void loadLessonList(string courseListId, int pageno, int pagesize)
        {
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            string versionId = LoginInfo.CourseInfo["versionId"].ToString();
            // Version, grade and course ids here come from LoginInfo fields, while the other
            // loaders read them from LoginInfo.CourseInfo.
            jsonParam.Add("versionId", LoginInfo.versionId.ToString());
            jsonParam.Add("gradeId", LoginInfo.gradeId.ToString());
            jsonParam.Add("courseId", LoginInfo.courseId.ToString());
            jsonParam.Add("courseListId", courseListId);
            jsonParam.Add("speciesId", "T01,T002;");
            jsonParam.Add("custId", LoginInfo.schoolId);
            jsonParam.Add("provinceCode", LoginInfo.provinceCode);
            jsonParam.Add("limit", 1000);
            jsonParam.Add("pageNum", 1);
            jsonParam.Add("isCountSize", "1");
            json.Add("Params", jsonParam);
            string str = json.Value;
            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, json);
            // An empty or "01" first reply leaves every list and lessonList untouched, so the tab
            // draws no rows. Later replies return early the same way, and since lessonList is
            // filled only after the fourth reply, any early return also draws nothing.
            if (string.IsNullOrEmpty(result))
            {
            }
            else if ("01".Equals(result))
            {
                return;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();
                if ("0".Equals(Status.Trim()))
                {
                    // A non-zero Status keeps the empty list InitPageValues left, so the category
                    // still gets a header, with a count of 0.
                    TeachKjList = (JArray)jb["Result"];
                }

                // Header placeholder: SpeciesId "KJ" is what InitLessonRows checks to draw a group
                // row instead of a resource row. Its other fields are empty strings.
                JObject emptyKj = new JObject(new JProperty("ResId", ""),
                      new JProperty("ResName", ""),
                      new JProperty("FileUrl", ""),
                      new JProperty("CreateTime", ""),
                       new JProperty("IconUrl", ""),
                      new JProperty("ExtName", ""),
                      new JProperty("SpeciesId", "KJ"));
                TeachKjList.Insert(0, emptyKj);

                // Reuses the same envelope and parameter objects; only speciesId changes between
                // the four posts.
                jsonParam["speciesId"] = "T01,T003;";
                str = json.Value;
                result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, json);
                if (string.IsNullOrEmpty(result))
                {
                    return;
                }
                else if ("01".Equals(result))
                {
                    return;
                }
                else
                {
                    JObject jb1 = JObject.Parse(result);
                    string Status1 = jb1["Status"].ToString();
                    if ("0".Equals(Status1.Trim()))
                    {
                        TeachXtList = (JArray)jb1["Result"];
                    }

                    JObject emptyXt = new JObject(new JProperty("ResId", ""),
                          new JProperty("ResName", ""),
                          new JProperty("FileUrl", ""),
                          new JProperty("CreateTime", ""),
                           new JProperty("IconUrl", ""),
                          new JProperty("ExtName", ""),
                          new JProperty("SpeciesId", "XT"));
                    TeachXtList.Insert(0, emptyXt);

                    jsonParam["speciesId"] = "T01,T004;";
                    str = json.Value;
                    result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, json);
                    if (string.IsNullOrEmpty(result))
                    {
                        return;
                    }
                    else if ("01".Equals(result))
                    {
                        return;
                    }
                    else
                    {
                        JObject jb2 = JObject.Parse(result);
                        string Status2 = jb2["Status"].ToString();
                        if ("0".Equals(Status2.Trim()))
                        {
                            TeachTzList = (JArray)jb2["Result"];
                        }

                        // The TZZY and JA placeholders also carry ResSize; header rows never read
                        // it.
                        JObject emptyTz = new JObject(new JProperty("ResId", ""),
                                                                   new JProperty("ResName", ""),
                                                                   new JProperty("FileUrl", ""),
                                                                   new JProperty("CreateTime", ""),
                                                                   new JProperty("IconUrl", ""),
                                                                   new JProperty("ExtName", ""),
                                                                   new JProperty("ResSize", ""),
                                                                   new JProperty("SpeciesId", "TZZY"));
                        TeachTzList.Insert(0, emptyTz);



                        jsonParam["speciesId"] = "T01,T12;";
                        str = json.Value;
                        result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, json);
                        if (string.IsNullOrEmpty(result))
                        {
                            return;
                        }
                        else if ("01".Equals(result))
                        {
                            return;
                        }
                        else
                        {
                            JObject jb3 = JObject.Parse(result);
                            string Status3 = jb3["Status"].ToString();
                            if ("0".Equals(Status3.Trim()))
                            {
                                TeachJAList = (JArray)jb3["Result"];
                            }

                            JObject a4 = new JObject(new JProperty("ResId", ""),
                                    new JProperty("ResName", ""),
                                    new JProperty("FileUrl", ""),
                                    new JProperty("CreateTime", ""),
                                    new JProperty("IconUrl", ""),
                                    new JProperty("ExtName", ""),
                                    new JProperty("ResSize", ""),
                                    new JProperty("SpeciesId", "JA"));
                            TeachJAList.Insert(0, a4);


                            // Flattened in fixed order: KJ, XT, TZZY, then JA, each section led by
                            // its own placeholder.
                            foreach (JObject a1 in TeachKjList)
                            {
                                lessonList.Add(a1);
                            }
                            foreach (JObject a2 in TeachXtList)
                            {
                                lessonList.Add(a2);
                            }
                            foreach (JObject a3 in TeachTzList)
                            {
                                lessonList.Add(a3);
                            }
                            foreach (JObject a5 in TeachJAList)
                            {
                                lessonList.Add(a5);
                            }
                            // The total includes the four placeholders. The page count is the
                            // ceiling of total / lessonPageSize with at least one page: 23 entries
                            // at 7 per page give 23 / 7 = 3 remainder 2, so 4 pages, while exactly
                            // 21 gives 3.
                            lessonTotal = TeachKjList.Count + TeachXtList.Count + TeachTzList.Count + TeachJAList.Count;
                            if (lessonTotal <= lessonPageSize)
                            {
                                lessonPageNo = 1;
                            }
                            else
                            {
                                if (lessonTotal % lessonPageSize == 0)
                                {
                                    lessonPageNo = lessonTotal / lessonPageSize;
                                }
                                else
                                {
                                    lessonPageNo = lessonTotal / lessonPageSize+1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one page of the textbook tab from lessonList into panelLessonList. Placeholders
        /// become LessonGroup headers and all other entries LessonRow controls, stacked 40 px apart
        /// from the top; headers use up page slots like rows.
        /// </summary>
        private void InitLessonRows(int pageno)
        {
            // Slice bounds: startRow = (pageno - 1) * lessonPageSize and endRow = min(lessonTotal,
            // pageno * lessonPageSize). With 23 entries and 7 per page, page 4 covers indexes 21
            // and 22. The page-1 branches give the same values as the general formula.
            lessonTotal = lessonList.Count;
            int startRow = 0;
            int endRow = 0;
            if (pageno == 1)
            {
                startRow = 0;
            }
            else
            {
                startRow = (pageno-1) * lessonPageSize;
            }
            if (pageno == 1)
            {
                if (lessonTotal <= lessonPageSize)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize;
                }
            }
            else
            {
                if (lessonTotal <= lessonPageSize * pageno)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize * pageno;
                }
            }

            // The previous page's controls are removed before the new ones are stacked from y = 0.
            panelLessonList.Controls.Clear();
            int x = 0;
            int y = 0;
            for (int i = startRow; i < endRow; i++)
            {
                string flag = lessonList[i]["SpeciesId"].ToString();
                // Only the four placeholder markers produce headers; real resources carry species
                // codes of the T01,T002; form that labelDoubleClick compares against, which never
                // equal these.
                if (flag.Equals("KJ") || flag.Equals("XT") || flag.Equals("TZZY") || flag.Equals("JA"))
                {
                    LessonGroup lesgroup = new LessonGroup();
                    if (flag.Equals("KJ"))
                    {
                        lesgroup.groupName = "课件";
                        // The header count leaves out the placeholder itself, hence Count - 1.
                        lesgroup.Total = (TeachKjList.Count - 1).ToString();
                    }
                    if (flag.Equals("XT"))
                    {
                        lesgroup.groupName = "习题";
                        lesgroup.Total = (TeachXtList.Count - 1).ToString();
                    }
                    if (flag.Equals("TZZY"))
                    {
                        lesgroup.groupName = "拓展";
                        lesgroup.Total = (TeachTzList.Count-1).ToString();
                    }
                    if (flag.Equals("JA"))
                    {
                        // A header control is added for JA only when that section holds real
                        // items; y advances below as for any other entry either way.
                        if (TeachJAList.Count > 1)
                        {
                            lesgroup.groupName = "导学案";
                            lesgroup.Total = (TeachJAList.Count - 1).ToString();

                            lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            lesgroup.groupBackColor = Color.Empty;
                            lesgroup.groupSelectedBackColor = Color.Empty;
                            lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
                            lesgroup.Location = new Point(x, y);
                            panelLessonList.Controls.Add(lesgroup);
                        }
                    }
                    else
                    {
                        lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        lesgroup.groupBackColor = Color.Empty;
                        lesgroup.groupSelectedBackColor = Color.Empty;

                        lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
                        lesgroup.Location = new Point(x, y);
                        panelLessonList.Controls.Add(lesgroup);
                    }

                }
                else
                {
                    // Resource rows keep their JSON entry in Tag. The click handlers read ResId,
                    // ResName, FileUrl and ExtName from it and compare Tags to tell the clicked
                    // row from its siblings.
                    LessonRow lesrow = new LessonRow();
                    lesrow.lessonName = lessonList[i]["ResName"].ToString();
                    lesrow.fileSize = lessonList[i]["ResSize"].ToString();

                    lesrow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    lesrow.Size = new Size(panelLessonList.Width, lessonRowHeight);
                    lesrow.Location = new Point(x, y);
                    lesrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                    lesrow.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                    // DownClick and LabelDoubleClick both open the resource through
                    // labelDoubleClick; DownLoadClick saves it to a chosen folder instead.
                    lesrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                    lesrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                    lesrow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                    lesrow.AddClick += new LessonRow.AddClickEventHandler(AddClick);
                    lesrow.Tag = lessonList[i];
                    lesrow.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                    panelLessonList.Controls.Add(lesrow);
                }
                y = y + lessonRowHeight;
            }
            // Refreshes the pager text and arrow states for the page just drawn.
            InitLessonPageButtons();
        }

        /// <summary>
        /// Draws one page of the personal tab. Slicing matches InitLessonRows, but headers are
        /// recognised by RESOURCETYPE, and resource rows also get delete and ShareXB_Click handlers
        /// and the upload-progress handling for local recordings.
        /// </summary>
        private void InitMyLessonRows(int pageno)
        {
            lessonTotal = lessonList.Count;
            int startRow = 0;
            int endRow = 0;
            if (pageno == 1)
            {
                startRow = 0;
            }
            else
            {
                startRow = (pageno-1) * lessonPageSize;
            }
            if (pageno == 1)
            {
                if (lessonTotal <= lessonPageSize)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize;
                }
            }
            else
            {
                if (lessonTotal <= lessonPageSize * pageno)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize * pageno;
                }
            }

            panelLessonList.Controls.Clear();
            int x = 0;
            int y = 0;
            for (int i = startRow; i < endRow; i++)
            {
                string flag = lessonList[i]["RESOURCETYPE"].ToString();
                // loadMyResList inserts placeholders marked JA, DXA and LP; the KJ, XT and TZ
                // markers are accepted too and draw a header for any entry that carries them.
                if (flag.Equals("KJ") || flag.Equals("XT") || flag.Equals("JA") || flag.Equals("LP") || flag.Equals("TZ") || flag.Equals("DXA"))
                {
                    LessonGroup lesgroup = new LessonGroup();
                    if (flag.Equals("KJ"))
                    {
                        lesgroup.groupName = "课件";
                        lesgroup.Total = (MyKjList.Count-1).ToString();
                    }
                    if (flag.Equals("XT"))
                    {
                        lesgroup.groupName = "习题";
                        lesgroup.Total = (MyXtList.Count-1).ToString();
                    }
                    if (flag.Equals("JA"))
                    {
                        lesgroup.groupName = "授课资源";
                        // The JA header counts everything outside the DXA and LP sections: 13
                        // entries with a 3-entry DXA section and a 3-entry LP section,
                        // placeholders included, give 13 - 1 - 3 - 3 = 6, the real items of the
                        // JA, KJ, XT and TZ lists.
                        lesgroup.Total = (lessonList.Count-1 - MyLpList.Count - MyDxaList.Count).ToString();
                        // Only this header shows an upload button; its click runs upload_Click.
                        lesgroup.uploadVisible = true;
                        lesgroup.UploadClick += new LessonGroup.UploadEventHandler(upload_Click);
                    }
                    if (flag.Equals("DXA"))
                    {
                        lesgroup.groupName = "导学案";
                        lesgroup.Total = (MyDxaList.Count-1).ToString();
                    }
                    if (flag.Equals("LP"))
                    {
                        lesgroup.groupName = "我的微课";
                        lesgroup.Total = (MyLpList.Count - 1).ToString();
                    }
                    if (flag.Equals("TZ"))
                    {
                        lesgroup.groupName = "拓展";
                        lesgroup.Total = (MyTzList.Count-1).ToString();
                    }
                    lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    lesgroup.groupBackColor = Color.Empty;
                    lesgroup.groupSelectedBackColor = Color.Empty;
                    lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
                    lesgroup.Location = new Point(x, y);
                    panelLessonList.Controls.Add(lesgroup);
                }
                else
                {
                    LessonRow lesrow = new LessonRow();
                    // Type 9 entries get their CreateTime appended in brackets with spaces, colons
                    // and dashes stripped, so a time of 12:30:05 shows as 123005.
                    if (lessonList[i]["RESOURCETYPE"].ToString().Equals("9"))
                    {
                         lesrow.lessonName = lessonList[i]["ResName"].ToString() + "(" + lessonList[i]["CreateTime"].ToString().Replace(" ","").Replace(":","").Replace("-","") + ")";
                    }
                    else
                    {
                        lesrow.lessonName = lessonList[i]["ResName"].ToString();
                    }



                    // Entries built by getLocalFlvList carry IconUrl "local". Their row shows a
                    // progress marker, and a dedicated BackgroundWorker polls the local database
                    // until that recording is flagged as uploaded, then hides the marker.
                    if(("local").Equals(lessonList[i]["IconUrl"].ToString()))
                    {
                        lesrow.progressVisible = true;
                        BackgroundWorker flvState = new BackgroundWorker();
                        flvState.WorkerSupportsCancellation = true;
                        flvState.DoWork += new DoWorkEventHandler(flvState_DoWork);
                        flvState.RunWorkerCompleted += new RunWorkerCompletedEventHandler(flvState_RunWorkerCompleted);
                        flvState.RunWorkerAsync(lesrow);
                        
                    }
                    // IconUrl is overwritten for every entry once its row is built, so drawing the
                    // same page again, for example after paging back, starts no second poller;
                    // labelDoubleClick later passes this value on as resSrc.
                    lessonList[i]["IconUrl"] = "myres";


                    lesrow.fileSize = lessonList[i]["ResSize"].ToString();
                    lesrow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    lesrow.Size = new Size(panelLessonList.Width, lessonRowHeight);
                    lesrow.Location = new Point(x, y);
                    lesrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                    lesrow.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                    lesrow.ShareXB_Click += new LessonRow.ShareXB_ClickEventHandler(ShareXB_Click);
                    lesrow.DelClick += new LessonRow.DelClickEventHandler(labelDelClick);
                    lesrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                    lesrow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                    lesrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                    lesrow.Tag = lessonList[i];
                    lesrow.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                    panelLessonList.Controls.Add(lesrow);
                }
                y = y + lessonRowHeight;
            }
            lessonTotal = lessonList.Count;
            InitLessonPageButtons();
        }

        /// <summary>
        /// Draws one page of the area tab. A single 资源 header, whose Total is the whole list, sits
        /// above the slice on every page and is not part of lessonList, so a page holds up to
        /// lessonPageSize + 1 controls.
        /// </summary>
        private void InitQuYuRows(int pageno)
        {
            lessonTotal = lessonList.Count;
            int startRow = 0;
            int endRow = 0;
            if (pageno == 1)
            {
                startRow = 0;
            }
            else
            {
                startRow = (pageno-1) * lessonPageSize;
            }
            if (pageno == 1)
            {
                if (lessonTotal <= lessonPageSize)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize;
                }
            }
            else
            {
                if (lessonTotal <= lessonPageSize * pageno)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize * pageno;
                }
            }

            panelLessonList.Controls.Clear();
            int x = 0;
            int y = 0;

            LessonGroup lesgroup = new LessonGroup();

            lesgroup.groupName = "资源";
            lesgroup.Total = lessonList.Count.ToString();

            lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lesgroup.groupBackColor = Color.Empty;
            lesgroup.groupSelectedBackColor = Color.Empty;
            lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
            lesgroup.Location = new Point(x, y);
            panelLessonList.Controls.Add(lesgroup);
            // The header takes the first 40 px, so resource rows start at y = 40.
            y = y + lessonRowHeight;

            for (int i = startRow; i < endRow; i++)
            {
                LessonRow lesrow = new LessonRow();
                lesrow.lessonName = lessonList[i]["ResName"].ToString();
                lesrow.fileSize = lessonList[i]["ResSize"].ToString();
                lesrow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lesrow.Size = new Size(panelLessonList.Width, lessonRowHeight);
                lesrow.Location = new Point(x, y);
                lesrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                lesrow.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                lesrow.DelClick += new LessonRow.DelClickEventHandler(labelDelClick);
                lesrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                lesrow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                lesrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                lesrow.AddClick += new LessonRow.AddClickEventHandler(AddClick);
                lesrow.Tag = lessonList[i];
                lesrow.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                panelLessonList.Controls.Add(lesrow);

                y = y + lessonRowHeight;
            }
            lessonTotal = lessonList.Count;
            InitLessonPageButtons();
        }

        /// <summary>
        /// Same layout as InitQuYuRows, but each row also shows the entry's Creator through
        /// resClassName.
        /// </summary>
        private void InitXiaoBenRows(int pageno)
        {
            lessonTotal = lessonList.Count;
            int startRow = 0;
            int endRow = 0;
            if (pageno == 1)
            {
                startRow = 0;
            }
            else
            {
                startRow = (pageno-1) * lessonPageSize;
            }
            if (pageno == 1)
            {
                if (lessonTotal <= lessonPageSize)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize;
                }
            }
            else
            {
                if (lessonTotal <= lessonPageSize * pageno)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize * pageno;
                }
            }

            panelLessonList.Controls.Clear();
            int x = 0;
            int y = 0;

            LessonGroup lesgroup = new LessonGroup();

            lesgroup.groupName = "资源";
            lesgroup.Total = lessonList.Count.ToString();

            lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lesgroup.groupBackColor = Color.Empty;
            lesgroup.groupSelectedBackColor = Color.Empty;
            lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
            lesgroup.Location = new Point(x, y);
            y = y + lessonRowHeight;
            panelLessonList.Controls.Add(lesgroup);

            for (int i = startRow; i < endRow; i++)
            {
                LessonRow lesrow = new LessonRow();
                lesrow.lessonName = lessonList[i]["ResName"].ToString();
                lesrow.fileSize = lessonList[i]["ResSize"].ToString();
                lesrow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lesrow.Size = new Size(panelLessonList.Width, lessonRowHeight);
                lesrow.Location = new Point(x, y);
                lesrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                lesrow.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                lesrow.DelClick += new LessonRow.DelClickEventHandler(labelDelClick);
                lesrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                lesrow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                lesrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                lesrow.AddClick += new LessonRow.AddClickEventHandler(AddClick);
                lesrow.Tag = lessonList[i];
                lesrow.resClassName = lessonList[i]["Creator"].ToString();
                lesrow.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                panelLessonList.Controls.Add(lesrow);


                y = y + lessonRowHeight;
            }
            InitLessonPageButtons();
        }

        /// <summary>
        /// Same layout as InitXiaoBenRows, except resClassName shows CreateTime, which loadClassRes
        /// has replaced with the name of the class circle the item came from, and rows also get
        /// ShareXB_Click.
        /// </summary>
        private void InitClassRows(int pageno)
        {
            lessonTotal = lessonList.Count;
            int startRow = 0;
            int endRow = 0;
            if (pageno == 1)
            {
                startRow = 0;
            }
            else
            {
                startRow = (pageno - 1) * lessonPageSize;
            }
            if (pageno == 1)
            {
                if (lessonTotal <= lessonPageSize)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize;
                }
            }
            else
            {
                if (lessonTotal <= lessonPageSize * pageno)
                {
                    endRow = lessonTotal;
                }
                else
                {
                    endRow = lessonPageSize * pageno;
                }
            }

            panelLessonList.Controls.Clear();
            int x = 0;
            int y = 0;

            LessonGroup lesgroup = new LessonGroup();

            lesgroup.groupName = "资源";
            lesgroup.Total = lessonList.Count.ToString();

            lesgroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lesgroup.groupBackColor = Color.Empty;
            lesgroup.groupSelectedBackColor = Color.Empty;
            lesgroup.Size = new Size(panelLessonList.Width, lessonRowHeight);
            lesgroup.Location = new Point(x, y);
            y = y + lessonRowHeight;
            panelLessonList.Controls.Add(lesgroup);

            for (int i = startRow; i < endRow; i++)
            {
                LessonRow lesrow = new LessonRow();
                lesrow.lessonName = lessonList[i]["ResName"].ToString();
                lesrow.fileSize = lessonList[i]["ResSize"].ToString();
                lesrow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lesrow.Size = new Size(panelLessonList.Width, lessonRowHeight);
                lesrow.Location = new Point(x, y);
                lesrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                lesrow.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                lesrow.ShareXB_Click += new LessonRow.ShareXB_ClickEventHandler(ShareXB_Click);
                lesrow.DelClick += new LessonRow.DelClickEventHandler(labelDelClick);
                lesrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                lesrow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                lesrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                lesrow.AddClick += new LessonRow.AddClickEventHandler(AddClick);
                lesrow.Tag = lessonList[i];
                lesrow.resClassName = lessonList[i]["CreateTime"].ToString();
                lesrow.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                panelLessonList.Controls.Add(lesrow);


                y = y + lessonRowHeight;
            }
            InitLessonPageButtons();
        }

        /// <summary>
        /// Runs on workerLoadData's thread. Posts the personal-resource request six times with
        /// resourceType 2, 1, 3, 4, 12 and 9, fills the six My* lists, adds today's local
        /// recordings to MyLpList and flattens all six into lessonList. An empty or "01" reply to
        /// any of the first five requests returns before lessonList is filled, so nothing is drawn.
        /// </summary>
        private void loadMyResList(string courseListId, int pageno, int pagesize)
        {
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            string versionId = LoginInfo.CourseInfo["versionId"].ToString();
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("courseListId", courseListId);
            jsonParam.Add("resourceType", "2");
            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("custId", LoginInfo.schoolId);
            jsonParam.Add("provinceCode", LoginInfo.provinceCode);
            jsonParam.Add("limit", 1000);
            // pageno is forwarded as pageNum; loadList always passes 1.
            jsonParam.Add("pageNum", pageno);
            jsonParam.Add("isCountSize", "1");
            json.Add("Params", jsonParam);
            string str = json.Value;
            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
            if (string.IsNullOrEmpty(result))
            {
                return;
            }
            else if ("01".Equals(result))
            {
                return;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();
                if ("0".Equals(Status.Trim()))
                {
                    MyJaList = (JArray)jb["Result"];
                }

                // The JA placeholder heads the personal list whether or not type 2 returned
                // anything, so its header and upload button are always drawn.
                JObject a4 = new JObject(new JProperty("ResId", ""),
                      new JProperty("ResName", ""),
                      new JProperty("FileUrl", ""),
                      new JProperty("CreateTime", ""),
                      new JProperty("IconUrl", ""),
                      new JProperty("ExtName", ""),
                      new JProperty("RESOURCETYPE", "JA"));
                MyJaList.Insert(0, a4);


                jsonParam["resourceType"] = "1";
                str = json.Value;
                result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                if (string.IsNullOrEmpty(result))
                {
                    return;
                }
                else if ("01".Equals(result))
                {
                    return;
                }
                else
                {
                    JObject jb1 = JObject.Parse(result);
                    string Status1 = jb1["Status"].ToString();
                    if ("0".Equals(Status1.Trim()))
                    {
                        MyKjList = (JArray)jb1["Result"];
                    }


                    jsonParam["resourceType"] = "3";
                    str = json.Value;
                    result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                    if (string.IsNullOrEmpty(result))
                    {
                        return;
                    }
                    else if ("01".Equals(result))
                    {
                        return;
                    }
                    else
                    {
                        JObject jb2 = JObject.Parse(result);
                        string Status2 = jb2["Status"].ToString();
                        if ("0".Equals(Status2.Trim()))
                        {
                            MyXtList = (JArray)jb2["Result"];
                        }

                        jsonParam["resourceType"] = "4";
                        str = json.Value;
                        result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                        if (string.IsNullOrEmpty(result))
                        {
                            return;
                        }
                        else if ("01".Equals(result))
                        {
                            return;
                        }
                        else
                        {
                            JObject jb3 = JObject.Parse(result);
                            string Status3 = jb3["Status"].ToString();
                            if ("0".Equals(Status3.Trim()))
                            {
                                MyTzList = (JArray)jb3["Result"];
                            }

                            jsonParam["resourceType"] = "12";
                            str = json.Value;
                            result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                            if (string.IsNullOrEmpty(result))
                            {
                                return;
                            }
                            else if ("01".Equals(result))
                            {
                                return;
                            }
                            else
                            {
                                JObject jbDxa = JObject.Parse(result);
                                string StatusDxa = jbDxa["Status"].ToString();
                                if ("0".Equals(StatusDxa.Trim()))
                                {
                                    MyDxaList = (JArray)jbDxa["Result"];
                                }

                                JObject xd = new JObject(new JProperty("ResId", ""),
                                                          new JProperty("ResName", ""),
                                                          new JProperty("FileUrl", ""),
                                                          new JProperty("CreateTime", ""),
                                                           new JProperty("IconUrl", ""),
                                                          new JProperty("ExtName", ""),
                                                          new JProperty("RESOURCETYPE", "DXA"),
                                                          new JProperty("DataType", ""));


                                // The DXA placeholder is added only when type 12 returned items,
                                // so an empty section draws nothing.
                                if (MyDxaList!=null&&MyDxaList.Count> 0)
                                {
                                    MyDxaList.Insert(0, xd);
                                }
                                jsonParam["resourceType"] = "9";
                                str = json.Value;
                                result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                                JObject jb4 = JObject.Parse(result);
                                string Status4 = jb4["Status"].ToString();
                                if ("0".Equals(Status4.Trim()))
                                {
                                    MyLpList = (JArray)jb4["Result"];
                                }

                                JObject wk = new JObject(new JProperty("ResId", ""),
                                                             new JProperty("ResName", ""),
                                                              new JProperty("FileUrl", ""),
                                                              new JProperty("CreateTime", ""),
                                                               new JProperty("IconUrl", ""),
                                                               new JProperty("ExtName", ""),
                                                               new JProperty("RESOURCETYPE", "LP"),
                                new JProperty("DataType", ""));
                                // The LP placeholder is inserted whatever type 9 returned.
                                MyLpList.Insert(0, wk);


                                // Local recordings go right after the LP placeholder in database
                                // order, ahead of the server items: server [A, B] becomes [LP, A,
                                // B], and two local files L1 and L2 turn it into [LP, L1, L2, A,
                                // B].
                                JArray localFlvList = getLocalFlvList(courseListId);

                                int i = 0;
                                foreach (JObject jb5 in localFlvList)
                                {
                                    i = i + 1;
                                    MyLpList.Insert(i, jb5);
                                }


                                // Section order in lessonList is JA, KJ, XT, TZ, DXA, LP. Only JA,
                                // DXA and LP get placeholders here, so KJ, XT and TZ items follow
                                // the JA items directly under the JA header and are counted in it.
                                foreach (JObject a1 in MyJaList)
                                {
                                    lessonList.Add(a1);
                                }
                                foreach (JObject a2 in MyKjList)
                                {
                                    lessonList.Add(a2);
                                }
                                foreach (JObject a3 in MyXtList)
                                {
                                    lessonList.Add(a3);
                                }
                                foreach (JObject a6 in MyTzList)
                                {
                                    lessonList.Add(a6);
                                }
                                foreach (JObject a5 in MyDxaList)
                                {
                                    lessonList.Add(a5);
                                }
                                foreach (JObject a12 in MyLpList)
                                {
                                    lessonList.Add(a12);
                                }



                                lessonTotal = lessonList.Count;
                                if (lessonTotal <= lessonPageSize)
                                {
                                    lessonPageNo = 1;
                                }
                                else
                                {
                                    if (lessonTotal % lessonPageSize == 0)
                                    {
                                        lessonPageNo = lessonTotal / lessonPageSize;
                                    }
                                    else
                                    {
                                        lessonPageNo = lessonTotal / lessonPageSize + 1;
                                    }

                                }
                            }

                        }

                    }
                }
            }

        }

        /// <summary>
        /// Lists the unit's local recordings for this account from the FlvRes table and shapes them
        /// like server entries: ResSize is the byte length on disk, FileUrl the full path, ExtName
        /// mp4, RESOURCETYPE 9 and IconUrl "local", which InitMyLessonRows uses to start the upload
        /// poller.
        /// </summary>
        private JArray getLocalFlvList(string courseId)
        {
            FlvResDAL.InitTable();
            string createtime = DateTime.Now.ToString("yyyy-MM-dd");
            // The DAL receives the unit id, the account and today's date formatted as yyyy-MM-dd.
            List<FlvRes> flvResList = FlvResDAL.getLocalList(courseId, LoginInfo.userInfo["userAccount"].ToString(), createtime);

            JArray data = new JArray();
            foreach (FlvRes f in flvResList)
            {
                // Files are looked up under live_screen beside the executable; records whose
                // screenFile is not there are dropped.
                FileInfo fi = new FileInfo(Application.StartupPath + "\\live_screen\\" + f.screenFile);
                if (fi.Exists)
                {
                    JObject child = new JObject(new JProperty("ResId", f.fileKey),
 new JProperty("ResName", f.resName),
 new JProperty("FileUrl", Application.StartupPath + "\\live_screen\\" + f.screenFile),
 new JProperty("ResSize", fi.Length),
 new JProperty("CreateTime", f.createTime),
 new JProperty("IconUrl", "local"),
 new JProperty("ExtName", "mp4"),
 new JProperty("RESOURCETYPE", "9"),
 new JProperty("DataType", "")
 );
                    data.Add(child);
                }
            }
            return data;
        }

        /// <summary>
        /// Appends regional resources to lessonList and sets the page count from the whole list,
        /// as loadXiaoBenRes does.
        /// </summary>
        private void loadQuyuRes(string courseListId, int pageno, int pagesize)
        {
            // Same endpoint as loadXiaoBenRes; the flag "province" rather than "myschool" selects
            // the area pool, and versionId is not sent here. The pageno and pagesize arguments are
            // not sent either.
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_QUYU_RES_URL;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
            jsonParam.Add("specialIds", "");
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("limit", "1000");
            jsonParam.Add("pageNum", 1);

            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("isCountSize", "1");
            jsonParam.Add("flag", "province");
            jsonParam.Add("resName", "");
            json.Add("Params", jsonParam);

            string result = helper.PostData(url, json);
            // An empty reply falls through without touching lessonList or lessonPageNo; "01"
            // returns; a non-zero Status still recomputes the page count from whatever lessonList
            // holds.
            if (string.IsNullOrEmpty(result))
            {
            }
            else if ("01".Equals(result))
            {
                return;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();
                if ("0".Equals(Status.Trim()))
                {
                    // Server items are appended as they come, without placeholders; InitQuYuRows
                    // draws the single header itself.
                    JArray lessonQuYuList = (JArray)jb["Result"];
                    foreach (JObject jOb in lessonQuYuList)
                    {
                        lessonList.Add(jOb);
                    }
                }
                lessonTotal = lessonList.Count;

                if (lessonTotal <= lessonPageSize)
                {
                    lessonPageNo = 1;
                }
                else
                {
                    if (lessonTotal % lessonPageSize == 0)
                    {
                        lessonPageNo = lessonTotal / lessonPageSize;
                    }
                    else
                    {
                        lessonPageNo = lessonTotal / lessonPageSize + 1;
                    }
                }
            }
        }



        /// <summary>
        /// Returns null for any course id.
        /// </summary>
        private JArray localFlv(string courseId)
        {
            return null;

        }

        /// <summary>
        /// Fetches the school pool, flag "myschool", from the same endpoint as loadQuyuRes and
        /// appends it to lessonList; pageno and pagesize are not sent.
        /// </summary>
        private void loadXiaoBenRes(string courseListId, int pageno, int pagesize)
        {
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_QUYU_RES_URL;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
            jsonParam.Add("specialIds", "");
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("limit", "1000");
            jsonParam.Add("pageNum", 1);

            jsonParam.Add("isCountSize", "1");
            jsonParam.Add("flag", "myschool");
            jsonParam.Add("resName", "");
            json.Add("Params", jsonParam);
            string s = json.Value;
            string result = helper.PostData(url, json);
            if (string.IsNullOrEmpty(result))
            {
            }
            else if ("01".Equals(result))
            {
                return;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();
                if ("0".Equals(Status.Trim()))
                {
                    JArray lessonQuYuList = (JArray)jb["Result"];
                    foreach (JObject jOb in lessonQuYuList)
                    {
                        lessonList.Add(jOb);
                    }
                }
                lessonTotal = lessonList.Count;

                if (lessonTotal <= lessonPageSize)
                {
                    lessonPageNo = 1;
                }
                else
                {
                    if (lessonTotal % lessonPageSize == 0)
                    {
                        lessonPageNo = lessonTotal / lessonPageSize;
                    }
                    else
                    {
                        lessonPageNo = lessonTotal / lessonPageSize + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches every class circle returned for the account and flattens their resource lists
        /// into lessonList. The unit id argument does not reach the request, which asks for up to
        /// 10000 entries on page 1.
        /// </summary>
        private void loadClassRes(string courseListId, int pageno, int pagesize)
        {
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_CLASS_RES;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("pageNum", "1");
            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("limit", "10000");
            jsonParam.Add("isCountSize", "1");
            json.Add("Params", jsonParam);
            string result = helper.PostData(url, json);
            // Only the exact reply "01" is skipped; any other reply is parsed as JSON.
            if ("01".Equals(result))
            {
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                if ("0".Equals(Status.Trim()))
                {
                    JArray classList = (JArray)jb["Result"];
                    foreach (JObject classCircle in classList)
                    {
                        JArray resList = (JArray)classCircle["ResList"];
                        foreach (JObject res in resList)
                        {
                            // CreateTime is overwritten with classCircleName so that InitClassRows
                            // can show the circle name through resClassName.
                            res["CreateTime"] = classCircle["classCircleName"].ToString();
                            lessonList.Add(res);
                        }
                    }
                }
                lessonTotal = lessonList.Count;

                if (lessonTotal <= lessonPageSize)
                {
                    lessonPageNo = 1;
                }
                else
                {
                    if (lessonTotal % lessonPageSize == 0)
                    {
                        lessonPageNo = lessonTotal / lessonPageSize;
                    }
                    else
                    {
                        lessonPageNo = lessonTotal / lessonPageSize + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for every tab load. It clears the panel and lessonList, resets resource
        /// paging, recomputes the page size, starts workerLoadData with the selected unit id, then
        /// blocks in a modal progress dialog that the worker's completion handler disposes. The
        /// worker has to start before ShowDialog, because ShowDialog only returns once that handler
        /// has run.
        /// </summary>
        public void loadList(string type)
        {
            try
            {


                panelLessonList.Controls.Clear();
                lessonList = new JArray();
                if (type.Equals("teach"))
                {
                    lessonPageNo = 0;
                    lessonCurrentPage = 1;
                    lessonPageSize = 0;
                    // Reading SelectedNode.Tag throws when no node is selected; the catch at the
                    // end drops it, leaving the list empty.
                    InitPageValues(tvUnits.SelectedNode.Tag.ToString());
                    Dictionary<string, object> pom = new Dictionary<string, object>();
                    pom.Add("courseId", tvUnits.SelectedNode.Tag.ToString());
                    pom.Add("pageno", 1);
                    // lessonTotal still holds the previous tab's count here; the loaders receive
                    // it as pagesize but do not send it.
                    pom.Add("lessonTotal", lessonTotal);
                    // RunWorkerAsync throws while a previous load is still running; that is also
                    // swallowed by the catch, after the panel has already been cleared.
                    workerLoadData.RunWorkerAsync(pom);
                    progressForm = new FrmProgressBar();
                    progressForm.progressText = "正在加载数据，请稍候...";
                    progressForm.ShowDialog();


                    // LoginInfo.Tnum records the tab once its load finished: 0 teach, 1 my, 2
                    // xiaoben and class, 3 quyu.
                    LoginInfo.Tnum = "0";
                }
                else if (type.Equals("my"))
                {
                    // Only this branch recolors the tab strip itself; the callers of the other
                    // branches do it before calling.
                    ChangeColor(labelMyRes);
                    lessonPageNo = 0;
                    lessonCurrentPage = 1;
                    lessonPageSize = 0;
                    InitPageValues(tvUnits.SelectedNode.Tag.ToString());
                    Dictionary<string, object> pom = new Dictionary<string, object>();
                    pom.Add("courseId", tvUnits.SelectedNode.Tag.ToString());
                    pom.Add("pageno", 1);
                    pom.Add("lessonTotal", lessonTotal);
                    workerLoadData.RunWorkerAsync(pom);
                    // pForm.Select runs before the dialog in every branch except teach.
                    pForm.Select();
                    progressForm = new FrmProgressBar();
                    progressForm.progressText = "正在加载数据，请稍候...";
                    progressForm.ShowDialog();
                    LoginInfo.Tnum = "1";
                }
                else if (type.Equals("quyu"))
                {
                    lessonPageNo = 0;
                    lessonCurrentPage = 1;
                    lessonPageSize = 0;
                    InitPageValues(tvUnits.SelectedNode.Tag.ToString());
                    Dictionary<string, object> pom = new Dictionary<string, object>();
                    pom.Add("courseId", tvUnits.SelectedNode.Tag.ToString());
                    pom.Add("pageno", 1);
                    pom.Add("lessonTotal", lessonTotal);
                    workerLoadData.RunWorkerAsync(pom);
                    pForm.Select();
                    progressForm = new FrmProgressBar();
                    progressForm.progressText = "正在加载数据，请稍候...";
                    progressForm.ShowDialog();
                    LoginInfo.Tnum = "3";
                }
                else if (type.Equals("xiaoben"))
                {
                    lessonPageNo = 0;
                    lessonCurrentPage = 1;
                    lessonPageSize = 0;
                    InitPageValues(tvUnits.SelectedNode.Tag.ToString());
                    Dictionary<string, object> pom = new Dictionary<string, object>();
                    pom.Add("courseId", tvUnits.SelectedNode.Tag.ToString());
                    pom.Add("pageno", 1);
                    pom.Add("lessonTotal", lessonTotal);
                    workerLoadData.RunWorkerAsync(pom);
                    pForm.Select();
                    progressForm = new FrmProgressBar();
                    progressForm.progressText = "正在加载数据，请稍候...";
                    progressForm.ShowDialog();
                    LoginInfo.Tnum = "2";
                }
                else if (type.Equals("class"))
                {

                    lessonPageNo = 0;
                    lessonCurrentPage = 1;
                    lessonPageSize = 0;
                    InitPageValues(tvUnits.SelectedNode.Tag.ToString());
                    Dictionary<string, object> pom = new Dictionary<string, object>();
                    pom.Add("courseId", tvUnits.SelectedNode.Tag.ToString());
                    pom.Add("pageno", 1);
                    pom.Add("lessonTotal", lessonTotal);
                    workerLoadData.RunWorkerAsync(pom);
                    pForm.Select();
                    progressForm = new FrmProgressBar();
                    progressForm.progressText = "正在加载数据，请稍候...";
                    progressForm.ShowDialog();
                    LoginInfo.Tnum = "2";
                }
            }
            catch
            {
            }
        }

        #region
        /// <summary>
        /// Selects a resource row: highlights it, shows its action buttons and hides them on every
        /// other row. When BBTSingleLogin.singleGet returns true, only the main window's
        /// showMessage runs instead.
        /// </summary>
        private void labelClick(object sender, EventArgs e)
        {
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
            }
            else
            {
            LessonRow lr = sender as LessonRow;
            lr.lessonBackColor = Color.FromArgb(157, 203, 246);
            lr.downVisible = true;
            lr.downLoadVisible = true;
            lr.addVisible = true;
            // Share is hidden for accountType 6 or 8 on every tab.
            string accountType = LoginInfo.userInfo["accountType"].ToString();
            if (accountType.Equals("6") || accountType.Equals("8"))
            {
                lr.shareVisible = false;
            }
            else
            {
                lr.shareVisible = true;
            }
            // Personal rows can be deleted but not added; teach, quyu and xiaoben rows can be
            // added but not deleted. class rows keep add visible and leave delVisible as it was.
            if (lessonFlag.Equals("my"))
            {
                lr.delVisible = true;
                lr.addVisible = false;
            }
            if(lessonFlag.Equals("teach")|| lessonFlag.Equals("quyu") || lessonFlag.Equals("xiaoben"))
            {
                lr.delVisible = false;
                lr.addVisible = true;
            }
            // Every other LessonRow loses its highlight and all its buttons; headers are
            // LessonGroup controls and are skipped by the exact type check.
            foreach (Control control in panelLessonList.Controls)
            {
                if (control.GetType() == typeof(LessonRow))
                {
                    LessonRow lrOther = control as LessonRow;
                    if (!lr.Tag.Equals(control.Tag))
                    {
                        lrOther.lessonBackColor = Color.Transparent;
                        lrOther.downVisible = false;
                        lrOther.delVisible = false;
                        lrOther.downLoadVisible = false;
                        lrOther.shareVisible = false;
                        lrOther.addVisible = false;
                    }
                }
            }
        }
        }

        /// <summary>
        /// Opens FrmShareRes for the row's ResId and shows a tip when it closes with OK; when
        /// singleGet returns true only showMessage runs.
        /// </summary>
        private void ShareClick(object sender, EventArgs e)
        {
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
            }
            else
            {
                banbantong.resList.FrmShareRes frmSR = new banbantong.resList.FrmShareRes();
                LessonRow lr = sender as LessonRow;
                // progressVisible is set only by InitMyLessonRows for local recordings whose
                // upload the poller has not yet seen finish, so such rows refuse sharing with a
                // tip.
                if (lr.progressVisible)
                {
                    ( new FrmOkTip() { label1 = { Text = "文件正在上传，请稍后再试" } }).Show();
                }
                else
                {
                    JObject jsonObject = (JObject)lr.Tag;

                    ResInfo ri = new ResInfo();
                    ri.fileKey = jsonObject["ResId"].ToString();

                    frmSR.resInfo = ri;
                    frmSR.ShowDialog();
                    if (frmSR.DialogResult == DialogResult.OK)
                    {
                        new FrmOkTip() { label1 = { Text = "分享成功" } }.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Posts the row's ResId to the add-resource endpoint with flag 1, addTo 1 and checkState
        /// 2, tied to the article in LoginInfo.CourseInfo, and shows success or the server's Msg.
        /// Empty or "01" replies and any exception end without a message.
        /// </summary>
        private void ShareXB_Click(object sender, EventArgs e)
        {
            try
            {
                BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
                if (BBTPublic.SingleLogin)
                {
                    if (BBTPublic.bbtMainForm != null)
                    {
                        BBTPublic.bbtMainForm.showMessage();
                    }
                    return;
                }
                LessonRow lr = sender as LessonRow;
                if (lr.progressVisible)
                {
                    ( new FrmOkTip() { label1 = { Text = "文件正在上传，请稍后再试" } }).Show();
                    return;
                }
                JObject jsonObject = (JObject)lr.Tag;
                string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ADD_MYRES_URL;
                ServerHelper helper = new ServerHelper();
                Json json = new Json();
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json jsonParam = new Json();
                jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
                jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
                jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
                jsonParam.Add("articleId", LoginInfo.CourseInfo["articleId"].ToString());
                jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
                jsonParam.Add("resId", jsonObject["ResId"].ToString());
                jsonParam.Add("flag", "1");
                jsonParam.Add("addTo", "1");
                jsonParam.Add("checkState", "2");

                json.Add("Params", jsonParam);
                string str = json.Value;
                String result = helper.PostData(url, json);
                if (string.IsNullOrEmpty(result))
                {
                    return;
                }
                else if ("01".Equals(result))
                {
                    return;
                }
                else
                {
                    JObject jb = JObject.Parse(result);
                    string Status = jb["Status"].ToString();
                    JArray resultList = new JArray();

                    if ("0".Equals(Status.Trim()))
                    {
                        FrmOkTip fot = new FrmOkTip();
                        fot.label1.Text = "分享成功!";
                        fot.Show();
                    }
                    else
                    {
                        FrmOkTip fot = new FrmOkTip();
                        fot.label1.Text = "对不起！分享失败,错误信息:" + jb["Msg"].ToString();
                        fot.Show();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelDoubleClick(object sender, EventArgs e)
        {
            // Opens the row's resource. Media types go straight to MainForm.OpenWin; other types
            // open from temp\ResId.ext under the program folder when that file exists, and
            // otherwise are downloaded there by worker and opened by worker_RunWorkerCompleted.
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
            }
            else
            {
                LessonRow lr = sender as LessonRow;
                lr.lessonBackColor = Color.FromArgb(157, 203, 246);
                if (lr.progressVisible)
                {
                    new FrmOkTip() { label1 = { Text = "文件正在上传，请稍后再试" } }.Show();
                }
                else
                {
                    foreach (Control control in panelLessonList.Controls)
                    {
                        if (control.GetType() == typeof(LessonRow))
                        {
                            LessonRow lrOther = control as LessonRow;
                            if (!lr.Tag.Equals(control.Tag))
                            {
                                lrOther.lessonBackColor = Color.Transparent;
                            }
                        }
                    }
                    JObject jsonObject = (JObject)lr.Tag;
                    ResInfo ri = new ResInfo();

                    // The cache name uses ResId rather than ResName: ResId abc with ExtName PPT
                    // gives temp\abc.ppt, so two resources with the same name never share a cached
                    // file.
                    string fileName = jsonObject["ResId"].ToString() + "." + jsonObject["ExtName"].ToString().ToLower();
                    string localPath = Application.StartupPath + "\\temp\\" + fileName;

                    ri.fileName = jsonObject["ResName"].ToString();
                    ri.localPath = localPath;
                    if (("local").Equals(jsonObject["FileUrl"].ToString()))
                    {
                        ri.localPath = jsonObject["FileUrl"].ToString();
                        localPath = jsonObject["FileUrl"].ToString();
                    }

                    ri.fileUrl = jsonObject["FileUrl"].ToString();
                    ri.fileExt = jsonObject["ExtName"].ToString();
                    ri.fileKey = jsonObject["ResId"].ToString();
                    ri.resSrc = jsonObject["IconUrl"].ToString();
                    // parentId is the selected unit's id; this throws when no node is selected.
                    ri.parentId = tvUnits.SelectedNode.Tag.ToString();

                    // resourceType comes from the tab: for teach, species T01,T002; gives 1,
                    // T01,T003; gives 3 and any other species, including T01,T004; and T01,T12;,
                    // gives 4; my copies RESOURCETYPE; quyu and xiaoben use 1; class leaves it
                    // unset.
                    if (lessonFlag.Equals("teach"))
                    {
                        if (jsonObject["SpeciesId"].ToString().Equals("T01,T002;"))
                        {
                            ri.resourceType = "1";
                        }
                        else if (jsonObject["SpeciesId"].ToString().Equals("T01,T003;"))
                        {
                            ri.resourceType = "3";
                        }
                        else
                        {
                            ri.resourceType = "4";
                        }
                    }
                    if (lessonFlag.Equals("my"))
                    {
                        ri.resourceType = jsonObject["RESOURCETYPE"].ToString();
                    }
                    if (lessonFlag.Equals("quyu"))
                    {
                        ri.resourceType = "1";
                    }
                    if (lessonFlag.Equals("xiaoben"))
                    {
                        ri.resourceType = "1";
                    }

                    FileInfo fi = new FileInfo(localPath);

                    // Media types skip the cache check and reach OpenWin with a localPath that
                    // still points into temp.
                    if (FileUtils.IsMediaFile(ri.fileExt))
                    {
                        ((MainForm)(this.Parent.Parent.Parent)).OpenWin(ri);
                    }
                    else
                    {
                        if (fi.Exists)
                        {
                            ((MainForm)(this.Parent.Parent.Parent)).OpenWin(ri);
                        }
                        else
                        {
                            // A ResId that resolves outside the temp folder, for example one
                            // containing ..\, is refused before any download starts.
                            if (!IsInsideFolder(Application.StartupPath + "\\temp", localPath))
                            {
                                new FrmOkTip() { label1 = { Text = "文件名无效" } }.Show();
                                return;
                            }
                            string DownloadUrl = jsonObject["FileUrl"].ToString();
                            HttpDownLoader downLoader = new HttpDownLoader();
                            Dictionary<string, object> pom = new Dictionary<string, object>();
                            pom.Add("DownloadUrl", DownloadUrl);
                            pom.Add("LocalPath", localPath);
                            pom.Add("resInfo", ri);
                            // The "fpb" entry holds the previous dialog instance; worker_DoWork
                            // never reads it and progress goes through the fpb field instead.
                            pom.Add("fpb", this.fpb);

                            // The worker starts before fpb is replaced, but its ProgressChanged
                            // and RunWorkerCompleted events run on the UI thread, which stays in
                            // this handler until ShowDialog starts pumping messages, so those
                            // events always see the new dialog.
                            worker.RunWorkerAsync(pom);

                            fpb = new FrmDownProgress();
                            fpb.worker = worker;
                            fpb.progressText = "正在下载资源,请稍候...";

                            fpb.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the row's resource to the personal list with type "1" through AddMyRes, which
        /// checks for a duplicate first.
        /// </summary>
        private void AddClick(object sender, EventArgs e)
        {
            LessonRow lr = sender as LessonRow;
            JObject jsonObject = (JObject)lr.Tag;
            AddMyRes(jsonObject["ResId"].ToString(), "1");
        }

        /// <summary>
        /// Deletes a personal resource after a Yes/No prompt. The overlay is shown before delWorker
        /// starts and hidden by delWorker_RunWorkerCompleted, which then reloads the personal tab.
        /// </summary>
        private void labelDelClick(object sender, EventArgs e)
        {
            LessonRow lr = sender as LessonRow;
            if (lr.progressVisible)
            {
                new FrmOkTip() { label1 = { Text = "文件正在上传，请稍后再试" } }.Show();
            }
            else
            {
                BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
                if (BBTPublic.SingleLogin)
                {
                    if (BBTPublic.bbtMainForm != null)
                    {
                        BBTPublic.bbtMainForm.showMessage();
                    }
                }
                else
                {
                    // Answering No returns before the overlay is shown.
                    if (MessageBox.Show("确定要删除吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    JObject jsonObject = (JObject)lr.Tag;
                    cmd = new OpaqueCommand();
                    cmd.ShowOpaqueLayer(this, 125, true, "删除中,请稍候...");
                    cmd.isShow = true;
                    ResInfo ri = new ResInfo();
                    string resId = jsonObject["ResId"].ToString();
                    string rType = jsonObject["RESOURCETYPE"].ToString();
                    // A non-blank DataType sends the delete to the video-record endpoint in
                    // delWorker_DoWork; a missing or blank one goes to the personal-resource
                    // delete endpoint. Entries from getLocalFlvList and the placeholders carry an
                    // empty DataType.
                    if ((jsonObject["DataType"] != null) && (!"".Equals(jsonObject["DataType"].ToString().Trim())))
                    {
                        ri.fileClass = jsonObject["DataType"].ToString().Trim();
                    }
                    else
                    {
                        ri.fileClass = "";
                    }
                    ri.fileKey = resId;
                    ri.resourceType = rType;

                    delWorker.RunWorkerAsync(ri);
                }
            }
        }

        /// <summary>
        /// GetFullPath resolves . and .. segments first; the result must then start with the folder
        /// plus a trailing backslash, compared case-insensitively. For folder D:\app\temp,
        /// D:\app\temp\a.doc passes, D:\app\temp\..\a.doc becomes D:\app\a.doc and fails, and
        /// D:\app\temp2\a.doc fails because of the added backslash.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(folder).TrimEnd('\\') + "\\";
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the root of the system drive plus SYRONO\, so a system directory of
        /// C:\Windows\system32 gives C:\SYRONO\, and creates that folder when absent. Any error
        /// returns an empty string, which leaves the folder dialog without a start path.
        /// </summary>
        private string getUserFolder()
        {
            try
            {
                int len = Environment.SystemDirectory.Length;
                string disk = Environment.SystemDirectory.Substring(0, 3);
                string path = disk + "SYRONO\\";
                DirectoryInfo di = new DirectoryInfo(path);
                if (!di.Exists)
                {
                    di.Create();
                }
                return path;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Saves the row's resource into a folder the user picks, as ResName plus the lowercased
        /// extension, through downWorker; downWorker_RunWorkerCompleted then offers to open it. The
        /// chosen folder is remembered for the next download.
        /// </summary>
        private void labelDownLoadClick(object sender, EventArgs e)
        {
            LessonRow lr = sender as LessonRow;
            if (lr.progressVisible)
            {
                new FrmOkTip() { label1 = { Text = "文件正在上传，请稍后再试" } }.Show();
            }
            else
            {
                BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
                if (BBTPublic.SingleLogin)
                {
                    if (BBTPublic.bbtMainForm != null)
                    {
                        BBTPublic.bbtMainForm.showMessage();
                    }
                }

                else
                {
                    FolderBrowserDialog sfd = new FolderBrowserDialog();
                    if (defaultfilePath != "")
                    {
                        sfd.SelectedPath = defaultfilePath;
                    }
                    else
                    {
                        sfd.SelectedPath = getUserFolder();
                    }


                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        defaultfilePath = sfd.SelectedPath;
                        string path = sfd.SelectedPath;
                        lr.lessonBackColor = Color.FromArgb(157, 203, 246);
                        foreach (Control control in panelLessonList.Controls)
                        {
                            if (control.GetType() == typeof(LessonRow))
                            {
                                LessonRow lrOther = control as LessonRow;
                                if (!lr.Tag.Equals(control.Tag))
                                {
                                    lrOther.lessonBackColor = Color.Transparent;
                                }
                            }
                        }
                        JObject jsonObject = (JObject)lr.Tag;
                        ResInfo ri = new ResInfo();
                        // The file is named after ResName here, so a name containing path
                        // separators or .. could point outside the chosen folder; IsInsideFolder
                        // below refuses such names.
                        string fileName = jsonObject["ResName"].ToString() + "." + jsonObject["ExtName"].ToString().ToLower();
                        string localPath = path + "\\" + fileName;

                        if (!IsInsideFolder(path, localPath))
                        {
                            new FrmOkTip() { label1 = { Text = "文件名无效" } }.Show();
                            return;
                        }

                        FileInfo f = new FileInfo(localPath);
                        // An existing file is replaced only after OK, because downWorker_DoWork
                        // opens the path with FileMode.Create.
                        if (f.Exists)
                        {
                            if (MessageBox.Show("此位置已经包含同名文件,是否要覆盖？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                return;
                        }

                        ri.fileName = jsonObject["ResName"].ToString();
                        ri.localPath = localPath;
                        ri.fileUrl = jsonObject["FileUrl"].ToString();
                        ri.fileExt = jsonObject["ExtName"].ToString();
                        ri.fileKey = jsonObject["ResId"].ToString();
                        ri.parentId = tvUnits.SelectedNode.Tag.ToString();
                        if (lessonFlag.Equals("teach"))
                        {
                            if (jsonObject["SpeciesId"].ToString().Equals("T01,T002;"))
                            {
                                ri.resourceType = "1";
                            }
                            else if (jsonObject["SpeciesId"].ToString().Equals("T01,T003;"))
                            {
                                ri.resourceType = "3";
                            }
                            else
                            {
                                ri.resourceType = "4";
                            }
                        }
                        if (lessonFlag.Equals("my"))
                        {
                            ri.resourceType = jsonObject["RESOURCETYPE"].ToString();
                        }
                        if (lessonFlag.Equals("quyu"))
                        {
                            ri.resourceType = "1";
                        }
                        if (lessonFlag.Equals("xiaoben"))
                        {
                            ri.resourceType = "1";
                        }

                        string DownloadUrl = jsonObject["FileUrl"].ToString();
                        HttpDownLoader downLoader = new HttpDownLoader();

                        Dictionary<string, object> pom = new Dictionary<string, object>();
                        pom.Add("DownloadUrl", DownloadUrl);
                        pom.Add("LocalPath", localPath);
                        pom.Add("resInfo", ri);
                        pom.Add("fpb", this.fpb);

                        downWorker.RunWorkerAsync(pom);


                        fpb = new FrmDownProgress();
                        fpb.worker = downWorker;
                        fpb.progressText = "正在下载资源,请稍候...";

                        fpb.ShowDialog();

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Scrolls the tree up by the height of panelTreeView without changing currentPage or the
        /// pager buttons.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y - panelTreeView.Height);
        }

        /// <summary>
        /// Applies the runtime palette; these background colors replace the ones set at design
        /// time.
        /// </summary>
        private void InitControlValue()
        {
            panelLessonBg.BackColor = Color.FromArgb(247, 244, 230);
            lblCurrentLesson.Text = LoginInfo.volumeName + LoginInfo.gradeAndCourseName;
            panellineV.BackColor = Color.FromArgb(138, 208, 108);
            panelLineH.BackColor = Color.FromArgb(188, 188, 188);
            panelLineH2.BackColor = Color.FromArgb(188, 188, 188);
            panelLineH3.BackColor = Color.FromArgb(188, 188, 188);
            panelLessonName.BackColor = Color.FromArgb(247, 244, 230);
            panelTab.BackColor = Color.FromArgb(247, 244, 230);
        }

        /// <summary>
        /// Fires for user clicks and for selection set in code by FindNode and FindNode1. It always
        /// switches to the textbook tab and highlights the node; for nodes with a real id it then
        /// publishes the unit in BBTPublic, loads its resources and saves it as the current article
        /// through SetCourse.
        /// </summary>
        private void tvUnits_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            ChangeColor(labelScRes);
            lessonList = new JArray();
            lessonFlag = "teach";
            tvUnits.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
            tvUnits.SelectedNode.ForeColor = Color.White;
            // Index is the node's position among its siblings, not in the whole tree.
            LoginInfo.curNodeIndex = tvUnits.SelectedNode.Index;
            // A node with no Tag or with Tag root stops here, after the tab, the highlight and
            // lessonList have already been changed.
            if (tvUnits.SelectedNode.Tag == null)
            {
                return;
            }
            else
            {
                if (tvUnits.SelectedNode.Tag.ToString() == "root")
                {
                    return;
                }
                else
                {
                    if (tvUnits.SelectedNode.Tag == null || tvUnits.SelectedNode.Tag.ToString().Equals("root"))
                    {
                        return;
                    }
                    else
                    {
                        BBTPublic.parentId = tvUnits.SelectedNode.Tag.ToString();
                        BBTPublic.parentName = tvUnits.SelectedNode.Text.ToString();
                        lblLessonUnit.Text = tvUnits.SelectedNode.Text.Trim();

                        // loadList blocks in its modal dialog until the resources are drawn, so
                        // SetCourse runs only afterwards.
                        loadList(lessonFlag);
                        SetCourse(tvUnits.SelectedNode.Tag.ToString(), tvUnits.SelectedNode.Text.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Switches to the textbook tab for the selected unit; lessonFlag must be set before
        /// loadList, which dispatches on it.
        /// </summary>
        private void labelScRes_Click(object sender, EventArgs e)
        {
            lessonList = new JArray();
            ChangeColor(labelScRes);
            lessonFlag = "teach";
            loadList(lessonFlag);
        }

        /// <summary>
        /// Opening the personal tab hides the red badge and resets the count that AddMyRes builds
        /// up.
        /// </summary>
        private void labelMyRes_Click(object sender, EventArgs e)
        {
            redTip1.Visible = false;
            BBTPublic.resCounter = 0;
            lessonList = new JArray();
            ChangeColor(labelMyRes);
            lessonFlag = "my";
            loadList(lessonFlag);
        }

        /// <summary>
        /// Same steps as labelMyRes_Click, reachable from outside the form.
        /// </summary>
        public void refreshMyRes()
        {
            redTip1.Visible = false;
            BBTPublic.resCounter = 0;
            lessonList = new JArray();
            ChangeColor(labelMyRes);
            lessonFlag = "my";
            loadList(lessonFlag);
        }

        /// <summary>
        /// 更改左侧树形菜单，当前目录
        /// </summary>
        /// <param name="articleId"></param>
        /// <param name="articleName"></param>
        private void SetCourse(string articleId, string articleName)
        {
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json jsonParam = new Json();
            jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("custId", LoginInfo.userInfo["custId"].ToString());
            jsonParam.Add("custAccount", LoginInfo.userInfo["custAccount"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("gradeName", LoginInfo.CourseInfo["gradeName"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("courseName", LoginInfo.CourseInfo["courseName"].ToString());
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("versionName", LoginInfo.CourseInfo["versionName"].ToString());
            jsonParam.Add("volumeName", LoginInfo.CourseInfo["volumeName"].ToString());
            jsonParam.Add("volumeId", LoginInfo.CourseInfo["volumeId"].ToString());
            jsonParam.Add("articleId", articleId);
            jsonParam.Add("articleName", articleName);
            json.Add("Params", jsonParam);

            // Sends the full course context together with the new article id and name; on "01"
            // nothing changes locally.
            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_URL, json);
            if ("01".Equals(result))
            {
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                if ("0".Equals(Status.Trim()))
                {
                    // On success CourseInfo is replaced by the first entry of
                    // LoginInfo.eduConfList, not by anything from this reply.
                    JArray resultList = LoginInfo.eduConfList;
                    LoginInfo.CourseInfo = resultList[0] as JObject;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Counts every node visited in preorder into NodeCounter and throws as soon as a Tag
        /// matches, which unwinds the whole recursion in one step. After a match NodeCounter is the
        /// 1-based preorder position of that node; when nothing matches, no exception escapes and
        /// the counter ends at the total node count.
        /// </summary>
        private void FindNode1(TreeNodeCollection tc, string articleId)
        {
            foreach (TreeNode tn in tc)
            {
                NodeCounter++;
                if (tn.Tag.ToString() == articleId)
                {
                    this.tvUnits.SelectedNode = tn;

                    tvUnits.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                    tvUnits.SelectedNode.ForeColor = Color.White;
                    tvUnits.Focus();
                    throw new Exception("已找到节点，强制退出递归程序");
                }
                FindNode1(tn.Nodes, articleId);
            }
        }

        /// <summary>
        /// Moves the tree to the page of the saved article, then finds the selected node and sends
        /// key with SendKeys before refocusing the tree. When the selected node's preorder position
        /// is a multiple of pageSize it is the last row of its page, so the tree pages forward
        /// first: with pageSize 8, position 16 moves the view to rows 17 to 24 before the key is
        /// sent.
        /// </summary>
        public void NextTreeNode(string key)
        {
            int courseIndex = getCurrentCourseIndex();
            int pageno = 0;
            // pageno is the ceiling of courseIndex / pageSize: index 17 with pageSize 8 gives page
            // 3, and an index of 0, returned for no match or a "01" reply, gives page 0.
            // getCurrentCourseIndex makes a server request on every call.
            if (courseIndex % pageSize == 0)
            {
                pageno = courseIndex / pageSize;
            }
            else
            {
                pageno = courseIndex / pageSize + 1;
            }

            if (currentPage == pageno)
            {
            }
            else
            {
                // The tree moves one panelTvParent height per page step, down when going back and
                // up when going forward, and currentPage follows.
                if (currentPage > pageno)
                {
                    int pageIndex = currentPage - pageno;
                    tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y + panelTvParent.Height * pageIndex);
                    currentPage = pageno;
                    InitTreePageButtons();
                }
                else
                {
                    int pageIndex = pageno - currentPage;
                    tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y - panelTvParent.Height * pageIndex);
                    currentPage = pageno;
                    InitTreePageButtons();
                }
            }

            NodeCounter = 0;
            TreeNodeCollection tc = this.tvUnits.Nodes;
            try
            {
                // The match is signalled only by FindNode1's exception, so all navigation happens
                // in the catch; with no match nothing is sent.
                FindNode1(tc, tvUnits.SelectedNode.Tag.ToString());
            }
            catch (Exception)
            {
                if (NodeCounter < pageSize)
                {
                    System.Windows.Forms.SendKeys.Send(key);
                    tvUnits.Focus();
                }
                else
                {
                    if (NodeCounter % pageSize == 0)
                    {
                        myPage1_PageNextClick(myPage1, new EventArgs());
                        System.Windows.Forms.SendKeys.Send(key);
                        tvUnits.Focus();
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send(key);
                        tvUnits.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Counterpart of NextTreeNode for moving back: same page alignment and node search, but
        /// the previous-page test differs.
        /// </summary>
        public void PreTreeNode(string key)
        {
            int courseIndex = getCurrentCourseIndex();
            int pageno = 0;
            if (courseIndex % pageSize == 0)
            {
                pageno = courseIndex / pageSize;
            }
            else
            {
                pageno = courseIndex / pageSize + 1;
            }

            if (currentPage == pageno)
            {
            }
            else
            {
                if (currentPage > pageno)
                {
                    int pageIndex = currentPage - pageno;
                    tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y + panelTvParent.Height * pageIndex);
                    currentPage = pageno;
                    InitTreePageButtons();
                }
                else
                {
                    int pageIndex = pageno - currentPage;
                    tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y - panelTvParent.Height * pageIndex);
                    currentPage = pageno;
                    InitTreePageButtons();
                }
            }

            NodeCounter = 0;
            TreeNodeCollection tc = this.tvUnits.Nodes;
            try
            {
                FindNode1(tc, tvUnits.SelectedNode.Tag.ToString());
            }
            catch (Exception)
            {
                if (NodeCounter < pageSize)
                {
                    System.Windows.Forms.SendKeys.Send(key);
                    tvUnits.Focus();
                }
                else
                {
                    // A position divisible by pageSize + 1 pages back first: with pageSize 8,
                    // position 9 is the first row of page 2, so the tree returns to page 1 before
                    // the key is sent.
                    if (NodeCounter % (pageSize + 1) == 0)
                    {
                        myPage1_PagePreClick(myPage1, new EventArgs());
                        System.Windows.Forms.SendKeys.Send(key);
                        tvUnits.Focus();
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send(key);
                        tvUnits.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Shows the next tree page by moving the tree up one clip-panel height, 320 px at 8 rows
        /// of 40, and disables Next once currentPage reaches pageNo.
        /// </summary>
        private void myPage1_PageNextClick(object sender, EventArgs e)
        {
            currentPage++;
            myPage1.PreEnabled = true;
            if (currentPage >= pageNo)
            {
                myPage1.NextEnabled = false;
            }
            else
            {
                myPage1.NextEnabled = true;
            }
            tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y - panelTvParent.Height);
        }

        /// <summary>
        /// Shows the previous tree page by moving the tree down one clip-panel height; Prev is
        /// disabled once currentPage is 1 or less.
        /// </summary>
        private void myPage1_PagePreClick(object sender, EventArgs e)
        {
            myPage1.NextEnabled = true;
            currentPage--;
            if (currentPage <= 1)
            {
                myPage1.PreEnabled = false;
            }
            else
            {
                myPage1.PreEnabled = true;
            }
            tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y + panelTvParent.Height);
        }

        /// <summary>
        /// Derives the tree page of the saved article and the total number of tree pages, then
        /// shifts the tree so that page is visible; it relies on the tree starting at the origin
        /// loadTreeView set. With pageSize 8 and RecordCount 20, pageNo is 3, and an article index
        /// of 12 gives currentPage 2 and a shift of one clip-panel height upward.
        /// </summary>
        private void InitTvPageValues()
        {
            int currentIndex = getCurrentCourseIndex();
            // Indexes up to pageSize, including 0 when nothing matched, stay on page 1.
            // getCurrentCourseIndex also refreshes RecordCount from a second course-tree request
            // before the page count below reads it.
            if (currentIndex <= pageSize)
            {
                currentPage = 1;
            }
            else
            {
                if (currentIndex % pageSize == 0)
                {
                    currentPage = currentIndex / pageSize;
                }
                else
                {
                    currentPage = currentIndex / pageSize + 1;
                }
            }

            if (RecordCount <= pageSize)
            {
                pageNo = 1;
            }
            else
            {
                if (RecordCount % pageSize == 0)
                {
                    pageNo = RecordCount / pageSize;
                }
                else
                {
                    pageNo = RecordCount / pageSize + 1;
                }

            }

            if (currentPage > 1)
            {
                myPage1.PreEnabled = true;
                tvUnits.Location = new Point(tvUnits.Location.X, tvUnits.Location.Y - panelTvParent.Height * (currentPage - 1));
            }
            else
            {
                myPage1.PreEnabled = false;
            }

            if (currentPage < pageNo)
            {
                myPage1.NextEnabled = true;
            }
            else
            {
                myPage1.NextEnabled = false;
            }
        }

        /// <summary>
        /// Empties the per-category lists before a load and sets rows per page from the list panel:
        /// at its designer height of 315 px, 315 / 40 = 7. The courseListId argument is not read.
        /// </summary>
        private void InitPageValues(string courseListId)
        {
            TeachKjList = new JArray();
            TeachXtList = new JArray();
            TeachTzList = new JArray();
            TeachJAList = new JArray();
            MyJaList = new JArray();
            MyKjList = new JArray();
            MyLpList = new JArray();
            MyXtList = new JArray();
            MyTzList = new JArray();
            lessonPageSize = panelLessonList.Height / lessonRowHeight;
        }

        private void FrmLessonResource_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts, in server order, the course-tree entries that have a ParentId and returns the
        /// 1-based position of the one whose CourseListId equals the saved articleId. It returns 0
        /// on a "01" reply, a non-zero Status or no match. As side effects it refreshes RecordCount
        /// and sets the form height to 30 px per entry plus 30.
        /// </summary>
        private int getCurrentCourseIndex()
        {
            int i = 0;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("volumeId", LoginInfo.volumeId);
            json.Add("Params", jsonParam);

            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GETCOURSETREE_URL, json);
            if ("01".Equals(result))
            {
                return 0;
            }
            else
            {
                int counter = 0;
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                if ("0".Equals(Status.Trim()))
                {
                    JArray resultList = (JArray)jb["Result"];
                    RecordCount = resultList.Count;
                    this.Height = resultList.Count * 30 + 30;
                    foreach (JObject jo in resultList)
                    {
                        string courseListName = jo["CourseListName"].ToString();
                        string parentId = jo["ParentId"].ToString();

                        if (!string.IsNullOrEmpty(parentId))
                        {
                            counter++;
                            if (jo["CourseListId"].ToString() == LoginInfo.CourseInfo["articleId"].ToString())
                            {
                                i = counter;
                                return i;
                            }
                        }
                    }
                }
                return i;
            }
        }

        /// <summary>
        /// Asks for a resource total for a unit: flag teach queries the teaching endpoint with all
        /// three species codes in speciesId, any other flag the personal endpoint with the three
        /// resource types and the user id. It returns the Total field of the first result entry, or
        /// 0 on an empty, "01" or non-zero-status reply.
        /// </summary>
        private int getLessonTotal(string courseListId, string flag)
        {
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            string versionId = LoginInfo.CourseInfo["versionId"].ToString();
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("courseListId", courseListId);
            jsonParam.Add("custId", LoginInfo.schoolId);
            string str = "";
            jsonParam.Add("provinceCode", LoginInfo.provinceCode);
            jsonParam.Add("limit", 100);
            jsonParam.Add("pageNum", 1);
            jsonParam.Add("isCountSize", "0");

            if (flag.Equals("teach"))
            {
                jsonParam.Add("speciesId", speciesId);
                json.Add("Params", jsonParam);
                str = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, json);
            }
            else
            {
                jsonParam.Add("resourceType", resourceType);
                jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
                json.Add("Params", jsonParam);
                str = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
            }
            string ss = json.Value;
            String result = str;

            if (string.IsNullOrEmpty(result))
            {
                return 0;
            }
            else if ("01".Equals(result))
            {
                return 0;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                if ("0".Equals(Status.Trim()))
                {
                    JArray resultList = (JArray)jb["Result"];
                    return Convert.ToInt32(resultList[0]["Total"].ToString());
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 初始化分页按钮
        /// </summary>
        private void InitTreePageButtons()
        {
            // Next is off on or past the last page; Prev is off on page 1, and also on page 0.
            if (currentPage >= pageNo)
            {
                myPage1.NextEnabled = false;
            }
            else
            {
                myPage1.NextEnabled = true;
            }
            if (currentPage < 2)
            {
                myPage1.PreEnabled = false;
            }
            else
            {
                myPage1.PreEnabled = true;
            }
        }

        /// <summary>
        /// Sets the resource pager from lessonCurrentPage and lessonPageNo, so page 2 of 4 shows
        /// 2/4 with both arrows on. A page count of 0, left by a load that returned early, shows
        /// 1/1 with Next off.
        /// </summary>
        private void InitLessonPageButtons()
        {
            if (lessonCurrentPage < 2)
            {
                myPageEx1.PreEnabled = false;
            }
            else
            {
                myPageEx1.PreEnabled = true;
            }

            if (lessonCurrentPage >= lessonPageNo)
            {
                myPageEx1.NextEnabled = false;
            }
            else
            {
                myPageEx1.NextEnabled = true;
            }
            myPageEx1.pageInfo = lessonCurrentPage + "/" + lessonPageNo;
            if (lessonPageNo == 0)
            {
                myPageEx1.pageInfo = "1/1";
            }
        }

        /// <summary>
        /// A mouse-up on the form returns focus to the tree, so keyboard navigation keeps reaching
        /// it.
        /// </summary>
        private void FrmLessonResource_MouseUp(object sender, MouseEventArgs e)
        {
            tvUnits.Focus();
        }

        /// <summary>
        /// Paging redraws from the lessonList already in memory, without a server call; the
        /// Init*Rows method it calls refreshes the arrow states.
        /// </summary>
        private void myPageEx1_PageNextClick(object sender, EventArgs e)
        {
            lessonCurrentPage++;
            if (lessonFlag.Equals("teach"))
            {
                InitLessonRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("my"))
            {
                InitMyLessonRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("quyu"))
            {
                InitQuYuRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("xiaoben"))
            {
                InitXiaoBenRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("class"))
            {
                InitClassRows(lessonCurrentPage);
            }
        }

        private void myPageEx1_PagePreClick(object sender, EventArgs e)
        {
            lessonCurrentPage--;
            if (lessonFlag.Equals("teach"))
            {
                InitLessonRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("my"))
            {
                InitMyLessonRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("quyu"))
            {
                InitQuYuRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("xiaoben"))
            {
                InitXiaoBenRows(lessonCurrentPage);
            }
            if (lessonFlag.Equals("class"))
            {
                InitClassRows(lessonCurrentPage);
            }
        }

        /// <summary>
        /// Clears the highlight of the node being left; AfterSelect then colors the new one. On the
        /// first selection there is no previous node to clear.
        /// </summary>
        private void tvUnits_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (tvUnits.SelectedNode == null)
                return;
            tvUnits.SelectedNode.BackColor = Color.White;
            tvUnits.SelectedNode.ForeColor = Color.Black;
        }

        /// <summary>
        /// Downloads the file for labelDoubleClick on a pool thread: a GET with a 30 s timeout,
        /// copied in 1 KB chunks to LocalPath, which is created or truncated. Success sets
        /// IsDownload; any exception closes what was opened, logs it and stores its message in
        /// errorMsg. The ResInfo goes back as e.Result unless the download is cancelled.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> pom = (Dictionary<string, object>)e.Argument;
            ResInfo resInfo = (pom["resInfo"] as ResInfo);
            try
            {
                Uri httpUrl;
                HttpWebRequest httpReq;
                HttpWebResponse httpResp = null;
                Stream respStream = null;
                FileStream fs = null;

                try
                {
                    httpUrl = new Uri(pom["DownloadUrl"].ToString());
                    httpReq = (HttpWebRequest)WebRequest.Create(httpUrl);
                    httpReq.Method = "GET";
                    httpReq.Timeout = 30000;
                    httpReq.ContentType = "application/x-www-form-urlencoded";

                    // GetResponse throws on a timeout or an HTTP error status; that lands in the
                    // catch below with IsDownload false.
                    httpResp = (HttpWebResponse)httpReq.GetResponse();
                    respStream = httpResp.GetResponseStream();
             

                    fs = new FileStream(pom["LocalPath"].ToString(),
                        FileMode.Create, FileAccess.Write);
                    long totalByte = httpResp.ContentLength; //总字节数

                    {

                        int byteSize = 0;
                        double recvByteSize = 0;
                        // Progress percent is received / total * 100, truncated: 512 KB of 2 MB
                        // reports 25 with the text 512KB/2MB.
                        double totalByteSize = totalByte;
                        string f = FmtFileSize(totalByteSize);
                        string tmpCurVal = "已下载:0/" + f;
                        worker.ReportProgress(0, "已下载:0/" + f);
                        int rate = 0;
                        byte[] buffer = new byte[1024];


                        while ((byteSize = respStream.Read(buffer, 0, buffer.Length)) > 0)
                        {

                            #region 取消操作
                            // Cancellation is checked once per chunk. The streams are closed
                            // before the partial file is deleted, because an open FileStream would
                            // keep the file in use; e.Result is not set, and the completion
                            // handler reads it only when the run was not cancelled.
                            if (worker.CancellationPending)
                            {

                                e.Cancel = true;
                                respStream.Close();
                                httpResp.Close();
                                fs.Close();

                                try
                                {
                                    FileInfo fi = new FileInfo(pom["LocalPath"].ToString());
                                    if (fi.Exists)
                                    {
                                        fi.Delete();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                    lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                                    string message = ex.Message;
                                    resInfo.IsDownload = false;
                                    resInfo.errorMsg = ex.Message;
                                }
                                return;
                            }

                            #endregion

                            recvByteSize += byteSize;
                            fs.Write(buffer, 0, byteSize);
                            rate = (int)((recvByteSize / totalByteSize) * 100);

                            f = FmtFileSize(recvByteSize) + "/" + FmtFileSize(totalByteSize);

                            worker.ReportProgress(rate, f);
                        }


                        respStream.Close();
                        httpResp.Close();
                        fs.Close();
                        resInfo.IsDownload = true;

                    }
                }
                catch (Exception ex)
                {
                    if (respStream != null) respStream.Close();
                    if (httpResp != null) httpResp.Close();
                    if (fs != null) fs.Close();
                    ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                    string message = ex.Message;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = ex.Message;
                }


                // Reached after success or a handled failure; both outcomes are reported through
                // ResInfo, not through e.Error.
                e.Result = resInfo;
            }
            catch (Exception ex)
            {
                e.Result = resInfo;
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                resInfo.IsDownload = false;
                resInfo.errorMsg = ex.Message;
                
            }
        }

        private void panelTvParent_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Disposing fpb closes the modal dialog, so ShowDialog in labelDoubleClick returns. On
        /// success the file opens in the main window, on failure errorMsg appears in a message box;
        /// a cancelled run only closes the dialog, because reading e.Result of a cancelled run
        /// throws.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                pForm.Select();
                fpb.Dispose();
                ResInfo resInfo = (e.Result as ResInfo);
                if (resInfo.IsDownload)
                {
                    pForm.OpenWin(resInfo);
                }
                else
                {
                    MessageBox.Show(resInfo.errorMsg);
                }
            }
            else
            {
                pForm.Select();
                fpb.Dispose();
            }
        }

        /// <summary>
        /// Ends every process whose first module name matches one of the three listed executables.
        /// Process id 0 is skipped up front, and processes whose module list cannot be read throw
        /// and are skipped by the empty catch.
        /// </summary>
        private void killAllProcess()
        {
            Process[] processes = Process.GetProcesses();

            foreach (Process p in processes)
            {
                if (p.Id != 0)
                {
                    string progress = "WINWORD.EXE" + p.ProcessName + "  ID:" + p.Id.ToString();
                    try
                    {
                        if (p.Modules != null)
                            if (p.Modules.Count > 0)
                            {
                                ProcessModule processModule = p.Modules[0];
                                if (processModule.ModuleName.ToLower() == "winword.exe" || processModule.ModuleName.ToLower() == "powerpnt.exe" || processModule.ModuleName == "excel.exe")
                                    p.Kill();
                            }
                    }
                    catch { ;}
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread; the bar text reads like 25%  512KB/2MB.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%  " + e.UserState;
        }
        /// <summary>
        /// Divides by 1024 until the value is below 1024 and appends the matching unit, rounded to
        /// two decimals: 500 gives 500B, 1536 gives 1.5KB, 1048576 gives 1MB and 3000000 gives
        /// 2.86MB.
        /// </summary>
        private string FmtFileSize(double size)
        {
            string[] s = new string[] { "B", "KB", "MB", "GB", "TB", "PB" };
            double times = 1024;
            int index = 0;
            while (size >= times)
            {
                size = size / times;
                index++;
            }
            return Math.Round(size, 2) + s[index];
        }

        /// <summary>
        /// Runs the loader for the current lessonFlag on a pool thread. The loaders only make
        /// requests and fill form fields; controls are touched later by the completion handler on
        /// the UI thread. An exception thrown here reaches RunWorkerCompleted as e.Error, which
        /// that handler does not inspect, so it draws whatever lessonList holds.
        /// </summary>
        private void workerLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> pom = e.Argument as Dictionary<string, object>;
            if (lessonFlag.Equals("teach"))
            {
                loadLessonList(pom["courseId"].ToString(), (int)pom["pageno"], (int)pom["lessonTotal"]);
            }
            if (lessonFlag.Equals("my"))
            {
                loadMyResList(pom["courseId"].ToString(), (int)pom["pageno"], (int)pom["lessonTotal"]);
            }
            if (lessonFlag.Equals("quyu"))
            {
                loadQuyuRes(pom["courseId"].ToString(), (int)pom["pageno"], (int)pom["lessonTotal"]);
            }
            if (lessonFlag.Equals("xiaoben"))
            {
                loadXiaoBenRes(pom["courseId"].ToString(), (int)pom["pageno"], (int)pom["lessonTotal"]);
            }
            if (lessonFlag.Equals("class"))
            {
                loadClassRes(pom["courseId"].ToString(), (int)pom["pageno"], (int)pom["lessonTotal"]);
            }
        }
        /// <summary>
        /// Disposing progressForm ends the ShowDialog call in loadList; the matching Init*Rows then
        /// draws page 1. If drawing throws, the dialog is closed and the panel keeps whatever was
        /// drawn so far.
        /// </summary>
        private void workerLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                pForm.Select();
                progressForm.Dispose();
                if (lessonFlag.Equals("teach"))
                {
                    InitLessonRows(1);
                }
                if (lessonFlag.Equals("my"))
                {

                    InitMyLessonRows(1);
                }
                if (lessonFlag.Equals("quyu"))
                {
                    InitQuYuRows(1);
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    InitXiaoBenRows(1);
                }
                if (lessonFlag.Equals("class"))
                {

                    InitClassRows(1);
                }
            }
            catch (Exception)
            {
                progressForm.Close();
            }
        }

        private void panelLessonList_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblCurrentLesson_Click(object sender, EventArgs e)
        {
            // The form must be hosted exactly three parents below MainForm. Changing that nesting
            // makes this cast, and the one in labelDoubleClick, throw.
            MainForm pf = (MainForm)this.Parent.Parent.Parent;
            pf.lessonChange();
        }

        private void labelGradeCourse_Click(object sender, EventArgs e)
        {
        }

     

        /// <summary>
        /// Leaving the tree with the mouse pulls focus back to it, keeping keyboard selection on
        /// the tree.
        /// </summary>
        private void tvUnits_MouseLeave(object sender, EventArgs e)
        {
            tvUnits.Focus();
            tvUnits.Select();
        }



        #region test
        /// <summary>
        /// Same transfer as worker_DoWork, reporting through downWorker, for the save-to-folder
        /// path started by labelDownLoadClick.
        /// </summary>
        private void downWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> pom = (Dictionary<string, object>)e.Argument;
            ResInfo resInfo = (pom["resInfo"] as ResInfo);
            try
            {
                Uri httpUrl;
                HttpWebRequest httpReq;
                HttpWebResponse httpResp = null;
                Stream respStream = null;
                FileStream fs = null;
                try
                {
                    httpUrl = new Uri(pom["DownloadUrl"].ToString());
                    httpReq = (HttpWebRequest)WebRequest.Create(httpUrl);
                    httpReq.Method = "GET";
                    httpReq.Timeout = 30000;
                    httpReq.ContentType = "application/x-www-form-urlencoded";

                    httpResp = (HttpWebResponse)httpReq.GetResponse();
                    respStream = httpResp.GetResponseStream();
                    fs = new FileStream(pom["LocalPath"].ToString(),
                        FileMode.Create, FileAccess.Write);
                    long totalByte = httpResp.ContentLength; //总字节数

                    {
                        int byteSize = 0;
                        double recvByteSize = 0;
                        double totalByteSize = totalByte;
                        string f = FmtFileSize(totalByteSize);
                        string tmpCurVal = "已下载:0/" + f;
                        downWorker.ReportProgress(0, "已下载:0/" + f);
                        int rate = 0;
                        byte[] buffer = new byte[1024];


                        while ((byteSize = respStream.Read(buffer, 0, buffer.Length)) > 0)
                        {

                            #region 取消操作
                            if (downWorker.CancellationPending)
                            {

                                e.Cancel = true;
                                respStream.Close();
                                httpResp.Close();
                                fs.Close();

                                try
                                {
                                    FileInfo fi = new FileInfo(pom["LocalPath"].ToString());
                                    if (fi.Exists)
                                    {
                                        fi.Delete();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                    lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                                    string message = ex.Message;
                                    resInfo.IsDownload = false;
                                    resInfo.errorMsg = ex.Message;
                                }
                                return;
                            }

                            #endregion

                            recvByteSize += byteSize;
                            fs.Write(buffer, 0, byteSize);
                            rate = (int)((recvByteSize / totalByteSize) * 100);

                            f = FmtFileSize(recvByteSize) + "/" + FmtFileSize(totalByteSize);

                            downWorker.ReportProgress(rate, f);
                        }


                        respStream.Close();
                        httpResp.Close();
                        fs.Close();
                        resInfo.IsDownload = true;

                    }
                }
                catch (Exception ex)
                {
                    if (respStream != null) respStream.Close();
                    if (httpResp != null) httpResp.Close();
                    if (fs != null) fs.Close();
                    ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                    string message = ex.Message;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = ex.Message;
                }


                e.Result = resInfo;
            }
            catch (Exception ex)
            {
                e.Result = resInfo;
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                resInfo.IsDownload = false;
                resInfo.errorMsg = ex.Message;

            }
        }

        /// <summary>
        /// Same display as worker_ProgressChanged, driven by downWorker.
        /// </summary>
        private void downWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%  " + e.UserState;
        }

        /// <summary>
        /// On success asks whether to open the file and opens it with BBTPublic.openFile; on
        /// failure removes any partial file at localPath and shows errorMsg in a tip. A cancelled
        /// run only closes the dialog, since downWorker_DoWork has already deleted the partial
        /// file.
        /// </summary>
        private void downWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                pForm.Select();
                fpb.Dispose();
                ResInfo resInfo = (e.Result as ResInfo);
                if (resInfo.IsDownload)
                {
                    // Answering No returns without opening; the progress dialog was already
                    // disposed above.
                    if (System.Windows.Forms.MessageBox.Show("下载完成,立即打开该文件?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    BBTPublic.openFile(resInfo.localPath);
                }
                else
                {
                    FileInfo f = new FileInfo(resInfo.localPath);
                    if (f.Exists)
                    {
                        f.Delete();
                    }
                    FrmOkTip fot = new FrmOkTip();
                    fot.label1.Text = resInfo.errorMsg;
                    fot.Show();
                }
            }
            else
            {
                pForm.Select();
                fpb.Dispose();
            }
        }
        #endregion


        #region delres

        /// <summary>
        /// Sends the delete on a pool thread. Without a fileClass it goes to the personal-resource
        /// delete endpoint with account, ResId and resourceType; with one it goes to
        /// VideoConfig.SERVER_VIDEO_RECORD with Operation 3 and ResId beside StreamingNo, not
        /// inside Params. Failed replies are swapped for a JSON object with Status 1, so the
        /// completion handler can read Status either way.
        /// </summary>
        private void delWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ResInfo ri = e.Argument as ResInfo;
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            string result = "";
            Json jsonParam;
            if (ri.fileClass == null || "".Equals(ri.fileClass.ToString().Trim()))
            {
                jsonParam = new Json();
                jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
                jsonParam.Add("resId", ri.fileKey);
                jsonParam.Add("resourceType", ri.resourceType);
                json.Add("Params", jsonParam);
                result = helper.PostData(url, json);
                // On this path both an empty reply and "01" become the Status 1 object.
                if (string.IsNullOrEmpty(result) || "01".Equals(result))
                {
                    result = "{\"Status\":\"1\",\"Msg\":\"删除异常\"}";
                }
            }
            else
            {
                json.Add("Operation", "3");
                json.Add("ResId", ri.fileKey);
                result = helper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
                // On the video path only "01" is swapped.
                if ("01".Equals(result))
                {
                    result = "{\"Status\":\"1\",\"Msg\":\"删除异常\"}";
                }
            }

            JObject jb = JObject.Parse(result);

            e.Result = jb;
        }

        /// <summary>
        /// Hides the overlay, shows success or the server's Msg, and in both cases reloads the
        /// personal tab so the list reflects the server.
        /// </summary>
        private void delWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            JObject jb = e.Result as JObject;
            string Status = jb["Status"].ToString();

            if ("0".Equals(Status.Trim()))
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "删除成功!";
                fot.Show();
                lessonList = new JArray();
                lessonFlag = "my";
                loadList(lessonFlag);

            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                lessonList = new JArray();
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "对不起，请求异常：" + jb["Msg"].ToString();
                fot.Show();
                lessonFlag = "my";
                loadList(lessonFlag);
            }
        }
        #endregion

        #region upload res
        /// <summary>
        /// Uploads one file picked by the user into the personal list. Before starting it compares
        /// the file name with ResName plus the lowercased ExtName of every loaded entry and asks
        /// before replacing: Plan.docx matches an entry with ResName Plan and ExtName DOCX, but
        /// plan.docx does not, as the comparison is case-sensitive. Placeholders give the name ".",
        /// which matches no file.
        /// </summary>
        private void upload_Click(object sender, System.EventArgs e)
        {
            List<ResInfo> fileinfoList = new List<ResInfo>();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "文档文件|*.doc;*。docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps|视频文件|*.mp4;*.mp3;*.mpg;*.wam;*.wav;*.3gp;*.wmv;*.rm;*.rmvb;*.asf;*.avi;|图片文件|*.jpg; *.jpeg;*.bmp;*.png;*.gif;|所有文件(*.*)|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps;*.jpg;*.png;*.gif;*.bmp;*.mp3;*.mp4;*.rm;*.rmvb;*.avi;*.asf;*.swf;*.flv;*.rar;*.zip;*.dps;*.pdf;*.et;*.dat;*.wmv;*.wav;*.mov;*.vob;";
            ofd.Multiselect = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileinfoList = new List<ResInfo>();
                foreach (string f in ofd.FileNames)
                {
                    ResInfo fi = new ResInfo();
                    fi.localPath = f;
                    fi.fileName = f.Substring(f.LastIndexOf("\\") + 1);
                    fileinfoList.Add(fi);
                }
                bool flag = false;
                string fname = "";
                foreach (JObject jObject in lessonList)
                {
                    string oname = jObject["ResName"].ToString() + "." + jObject["ExtName"].ToString().ToLower();
                    foreach (ResInfo fi in fileinfoList)
                    {
                        if (oname.Equals(fi.fileName))
                        {
                            flag = true;
                            fname = oname;
                        }
                    }

                }

                if (flag)
                {
                    if (System.Windows.Forms.MessageBox.Show("我的资源中已经存在《" + fname + "》，要覆盖吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                }

                // The overlay is shown before the worker starts and hidden by
                // uploadWorker_RunWorkerCompleted on both outcomes.
                cmd = new OpaqueCommand();
                cmd.isShow = true;
                cmd.ShowOpaqueLayer(this, 125, true, "正在上传，请稍候");
                uploadWorker.RunWorkerAsync(fileinfoList);
            }
        }

        /// <summary>
        /// Uploads each file with FileUploader.upload and, after a successful upload, deletes every
        /// loaded entry with the same name and extension, the extension compared
        /// case-insensitively, so the new copy replaces the old one. The result is false when any
        /// upload reports failure or throws. A delete failure, or a file name without a dot, which
        /// makes Substring throw, is logged by the inner catch and leaves the result unchanged.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<ResInfo> fileinfoList = (List<ResInfo>)e.Argument;
            ResInfo resTo = new ResInfo();
            bool uploadFlag = true;

            foreach (ResInfo fi in fileinfoList)
            {
                try
                {
                    byte[] reDate;
                    bool uResult = FileUploader.upload(fi.localPath, fi.fileName, "1", "1", out reDate);
                    if (!uResult)
                    {
                        uploadFlag = false;
                    }

                    //上传成功后，如果个人资源里已存在就删除原来的资源,保证不重复
                    try
                    {
                        if (uResult)
                        {
                            string resName = fi.fileName.Substring(0, fi.fileName.LastIndexOf("."));
                            string resExt = fi.fileName.Substring(fi.fileName.LastIndexOf(".") + 1).ToLower();
                            foreach (JObject jObject in lessonList)
                            {
                                if (jObject["ResName"].ToString().Equals(resName) && 
                                    jObject["ExtName"].ToString().ToLower().Equals(resExt.ToLower()))
                                {
                                    ServerHelper helper = new ServerHelper();
                                    Json json = new Json();
                                    json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                                    json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                                    Json jsonParam = new Json();


                                    jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
                                    jsonParam.Add("resId", jObject["ResId"].ToString());
                                    // Each matching entry is deleted with its own RESOURCETYPE and
                                    // the user id; the reply is parsed but its Status is not read.
                                    jsonParam.Add("resourceType", jObject["RESOURCETYPE"].ToString());
                                    json.Add("Params", jsonParam);
                                    String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL, json);
                                    JObject jb = JObject.Parse(result);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        resTo.IsDownload = false;
                        resTo.errorMsg = ex.Message;
                        ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        lt.LogWriter(ex.Message, true);
                        lt.LogWriter(ex.StackTrace, true);
                    }


                    resTo.IsDownload = true;
                }
                catch (Exception ex1)
                {
                    uploadFlag = false;
                    resTo.IsDownload = false;
                    resTo.errorMsg = ex1.Message;
                    ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    lt.LogWriter(ex1.Message, true);
                    lt.LogWriter(ex1.StackTrace, true);
                }
            }
            e.Result = uploadFlag;
        }

        private void uploadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// On true hides the overlay, recolors the two tabs and reloads the personal list; on false
        /// only the overlay is hidden, with no message.
        /// </summary>
        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool r = (bool)e.Result;
            if (r)
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                lessonList = new JArray();
                labelScRes.BackColor = Color.FromArgb(205, 243, 195);
                labelMyRes.BackColor = Color.FromArgb(120, 214, 105);
                labelScRes.ForeColor = Color.FromArgb(120, 214, 105);
                labelMyRes.ForeColor = Color.FromArgb(248, 252, 249);
                lessonFlag = "my";
                loadList(lessonFlag);
            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
            }
        }


        #endregion
        /// <summary>
        /// Gives every LabelX on panelTab the unselected colors and the chosen one the selected
        /// colors. Only controls whose exact type is LabelX are touched, so redTip1 keeps its look.
        /// </summary>
        private void ChangeColor(LabelX selLabel)
        {
            foreach (Control c in panelTab.Controls)
            {
                if (c.GetType() == typeof(LabelX))
                {
                    LabelX label = c as LabelX;
                    if (label != selLabel)
                    {
                        label.BackColor = Color.FromArgb(205, 243, 195);
                        label.ForeColor = Color.FromArgb(120, 214, 105);
                    }
                }
            }
            selLabel.BackColor = Color.FromArgb(120, 214, 105);
            selLabel.ForeColor = Color.White;
        }

        /// <summary>
        /// Area tab: lessonFlag is set before loadList, which dispatches on it.
        /// </summary>
        private void labelX1_Click(object sender, EventArgs e)
        {
            lessonList = new JArray();
            lessonFlag = "quyu";
            ChangeColor(lblAreaRes);
            loadList(lessonFlag);
        }

        /// <summary>
        /// School tab, loaded under the flag xiaoben.
        /// </summary>
        private void labelX2_Click(object sender, EventArgs e)
        {
            lessonList = new JArray();
            lessonFlag = "xiaoben";
            ChangeColor(lblLocalRes);
            loadList(lessonFlag);
        }

        #region 新增视频，加入个人资源
        /// <summary>
        /// Posts the add to the personal list of the article in LoginInfo.CourseInfo; the main
        /// window adds through it too.
        /// </summary>
        internal static string PostAddMyRes(string resId, string resType)
        {
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ADD_MYRES_URL;
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("articleId", LoginInfo.CourseInfo["articleId"].ToString());
            jsonParam.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            jsonParam.Add("resId", resId);
            // resType travels as the flag field; AddClick passes "1".
            jsonParam.Add("flag", resType);
            json.Add("Params", jsonParam);
            string str = json.Value;
            return helper.PostData(url, json);
        }

        /// <summary>
        /// Adds a resource to the personal list unless ResExist finds it there, which costs four
        /// server requests before the add is posted. A successful add increments
        /// BBTPublic.resCounter and shows it on the red badge over the tabs, which labelMyRes_Click
        /// clears.
        /// </summary>
        private void AddMyRes(string resId, string resType)
        {
            bool flag = ResExist(resId);
            if (flag)
            {
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "该资源已存在";
                fot.Show();
                return;
            }
            // Empty and "01" replies end without any message.
            String result = PostAddMyRes(resId, resType);
            if (string.IsNullOrEmpty(result))
            {
                return;
            }
            else if ("01".Equals(result))
            {
                return;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();

                if ("0".Equals(Status.Trim()))
                {
                    BBTPublic.resCounter = BBTPublic.resCounter + 1;
                    redTip1.tipText = BBTPublic.resCounter.ToString();
                    redTip1.Visible = true;
                    redTip1.Refresh();
                    FrmOkTip fot = new FrmOkTip();
                    fot.label1.Text = "加入成功!";
                    fot.Show();
                }
                else
                {
                    FrmOkTip fot = new FrmOkTip();
                    fot.label1.Text = "对不起！加入失败,错误信息:" + jb["Msg"].ToString();
                    fot.Show();
                }
            }
        }

        /// <summary>
        /// 判断资源在个人资源中是否已存在
        /// </summary>
        /// <param name="resId"></param>
        /// <returns></returns>
        public static bool ResExist(string resId)
        {
            // Checks only resource types 2, 1, 3 and 4 of the article in LoginInfo.CourseInfo,
            // comparing ResId exactly. Any empty or "01" reply returns false, so a failed check
            // lets the add go ahead.
            JArray KjList = new JArray();
            JArray XtList = new JArray();
            JArray JaList = new JArray();
            JArray TzList = new JArray();
            JArray allList = new JArray();
            ServerHelper helper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json jsonParam = new Json();
            string versionId = LoginInfo.CourseInfo["versionId"].ToString();
            jsonParam.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            jsonParam.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            jsonParam.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            jsonParam.Add("courseListId", LoginInfo.CourseInfo["articleId"].ToString());
            jsonParam.Add("resourceType", "2");
            jsonParam.Add("userId", LoginInfo.userInfo["userId"].ToString());
            jsonParam.Add("custId", LoginInfo.schoolId);
            jsonParam.Add("provinceCode", LoginInfo.provinceCode);
            jsonParam.Add("limit", "1000");
            jsonParam.Add("pageNum", 1);
            jsonParam.Add("isCountSize", "1");
            jsonParam.Add("resName", "");

            json.Add("Params", jsonParam);
            string str = json.Value;
            String result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
            if (string.IsNullOrEmpty(result))
            {
                return false;
            }
            else if ("01".Equals(result))
            {
                return false;
            }
            else
            {
                JObject jb = JObject.Parse(result);
                string Status = jb["Status"].ToString();
                JArray resultList = new JArray();
                if ("0".Equals(Status.Trim()))
                {
                    JaList = (JArray)jb["Result"];
                }

                jsonParam["resourceType"] = "1";
                str = json.Value;
                result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                if (string.IsNullOrEmpty(result))
                {

                    return false;
                }
                else if ("01".Equals(result))
                {

                    return false;
                }
                else
                {
                    JObject jb1 = JObject.Parse(result);
                    string Status1 = jb1["Status"].ToString();
                    if ("0".Equals(Status1.Trim()))
                    {
                        KjList = (JArray)jb1["Result"];

                    }
                    jsonParam["resourceType"] = "3";
                    str = json.Value;
                    result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                    if (string.IsNullOrEmpty(result))
                    {
                        return false;
                    }
                    else if ("01".Equals(result))
                    {
                        return false;
                    }
                    else
                    {
                        JObject jb2 = JObject.Parse(result);
                        string Status2 = jb2["Status"].ToString();
                        if ("0".Equals(Status2.Trim()))
                        {
                            XtList = (JArray)jb2["Result"];
                        }

                        jsonParam["resourceType"] = "4";
                        str = json.Value;
                        result = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);
                        if (string.IsNullOrEmpty(result))
                        {
                            return false;
                        }
                        else if ("01".Equals(result))
                        {
                            return false;
                        }
                        else
                        {
                            JObject jb3 = JObject.Parse(result);
                            string Status3 = jb3["Status"].ToString();
                            if ("0".Equals(Status3.Trim()))
                            {
                                TzList = (JArray)jb3["Result"];
                            }


                            foreach (JObject a3 in JaList)
                            {
                                allList.Add(a3);
                            }
                            foreach (JObject a1 in KjList)
                            {
                                allList.Add(a1);
                            }
                            foreach (JObject a2 in XtList)
                            {
                                allList.Add(a2);
                            }
                            foreach (JObject a4 in TzList)
                            {
                                allList.Add(a4);
                            }

                            bool existFlag = false;
                            foreach (JObject js in allList)
                            {
                                if (js["ResId"].ToString().Equals(resId))
                                {
                                    existFlag = true;
                                    break;
                                }
                            }
                            return existFlag;
                        }
                    }
                }
            }
        }
        #endregion


        #region Flv State
        /// <summary>
        /// Polls the local FlvRes record of the row's ResId every 10 ms until isUpload is "1", with
        /// no time limit, then returns the row. Each drawn local recording gets its own worker
        /// doing this.
        /// </summary>
        private void flvState_DoWork(object sender, DoWorkEventArgs e)
        {
            LessonRow row =  e.Argument as LessonRow;
            JObject jo = row.Tag as JObject;
            if (jo != null)
            {
                FlvRes f = FlvResDAL.get(jo["ResId"].ToString());
                while (true)
                {
                    f = FlvResDAL.get(jo["ResId"].ToString());
                    if ("1".Equals(f.isUpload)) break;
                    Thread.Sleep(10);
                }
            }
            e.Result = row;
        }

        /// <summary>
        /// Hides the row's progress marker, which lets share, open, delete and download proceed on
        /// it, then disposes the worker that finished.
        /// </summary>
        private void flvState_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LessonRow row = e.Result as LessonRow;
            if (row != null)
            {
                row.progressVisible = false;
                BackgroundWorker bw = sender as  BackgroundWorker;
                bw.Dispose();
            }
        }
        #endregion
        private void lblClassRes_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Class tab. loadClassRes does not send the unit id, yet loadList still reads
        /// tvUnits.SelectedNode and quietly loads nothing without one.
        /// </summary>
        private void lblClassRes_Click_1(object sender, EventArgs e)
        {
            lessonList = new JArray();
            lessonFlag = "class";
            ChangeColor(lblClassRes);
            loadList(lessonFlag);
        }

    }


}
