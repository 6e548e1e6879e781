/*
 * Runs the main window's lesson paging, resource upload, toolbar link colours and server-driven
 * link layout. backgroundWorker1 copies entries from the teach lists, the "my" lists or lessonList
 * into Icon_LessonList, chosen by lessonFlag and panelTop1.resClass. Its completion handler resets
 * the page state and draws page 1, and the pageEx1 handlers redraw a page through the list or icon
 * renderer picked by bbtConfig.viewMode. Two server XML files decide which toolbar links appear
 * and whether the school is listed as visible. A registered hotkey calls linkLabel7_LinkClicked
 * while linkScreenRecord shows other text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using banbantong.Settings;
using banbantong.Utils;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using System.Xml;
using banbantong.VoidePlayRecording;
using Seldalio.Campus.Protocol;

namespace banbantong
{
	/// <summary>
	/// 主界面
	/// </summary>
	public partial class MainForm : Form
	{
        /// <summary>
        /// Runs on backgroundWorker1's thread and only appends to Icon_LessonList. Nothing here
        /// clears it, so new entries are added on top of whatever it already holds. The teach
        /// branch is chosen by the string argument, while every later branch tests lessonFlag. A
        /// null or non-string argument leaves indexStr null, and the first Equals call throws.
        /// </summary>
        private void backgroundWorker1_DoWork_1(object sender, DoWorkEventArgs e)//加载列表数据
        {
            string indexStr = e.Argument as string;

            if (indexStr.Equals("teach"))
            {
                // For "all" the three teach lists are appended in the order Kj, Xt, Tz. Each item
                // is kept only when its SpeciesId differs from its list's code: an entry of
                // TeachKjList with SpeciesId "KJ" is skipped, and one with "XT" is added. An item
                // with no SpeciesId makes ToString throw.
                if (this.panelTop1.resClass.Equals("all"))
                {
                    foreach (JObject jo in TeachKjList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("KJ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in TeachXtList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("XT"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in TeachTzList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("TZZY"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                // The single-category values "kj", "xt" and "tz" each read one teach list with the
                // same SpeciesId test. Any resClass value other than these and "all" adds nothing
                // in the teach branch.
                if (this.panelTop1.resClass.Equals("kj"))
                {
                    foreach (JObject jo in TeachKjList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("KJ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                if (this.panelTop1.resClass.Equals("xt"))
                {
                    foreach (JObject jo in TeachXtList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("XT"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                if (this.panelTop1.resClass.Equals("tz"))
                {
                    foreach (JObject jo in TeachTzList)
                    {
                        if (!jo["SpeciesId"].ToString().Equals("TZZY"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
            }
            // The "my" branch tests RESOURCETYPE instead of SpeciesId and keeps only items whose
            // type differs from their list's code.
            if (this.lessonFlag.Equals("my"))
            {
                // For "all" eight lists are appended in the order Dzkb, Ja, Kj, Xt, Tz, Test, Dxa,
                // Lp, so Icon_LessonList holds them in that order.
                if (this.panelTop1.resClass.Equals("all"))
                {
                    foreach (JObject jo in MyDzkbList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("DZKB"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyJaList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("JA"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyKjList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("KJ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyXtList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("XT"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyTzList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("TZ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyTestList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("TEST"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyDxaList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("DXA"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyLpList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("LP"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                // Under "my", "kj" gathers four lists (Ja, Kj, Xt, Tz), not only MyKjList.
                if (this.panelTop1.resClass.Equals("kj"))
                {
                    foreach (JObject jo in MyJaList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("JA"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyKjList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("KJ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyXtList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("XT"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                    foreach (JObject jo in MyTzList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("TZ"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                // "ktlx", "dzkb", "dxa" and "lp" each read exactly one list. Together with "all"
                // and "kj", these are the only resClass values that add anything in the "my"
                // branch.
                if (this.panelTop1.resClass.Equals("ktlx"))
                {
                    foreach (JObject jo in MyTestList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("TEST"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                if (this.panelTop1.resClass.Equals("dzkb"))
                {
                    foreach (JObject jo in MyDzkbList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("DZKB"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                if (this.panelTop1.resClass.Equals("dxa"))
                {
                    foreach (JObject jo in MyDxaList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("DXA"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
                if (this.panelTop1.resClass.Equals("lp"))
                {
                    foreach (JObject jo in MyLpList)
                    {
                        if (!jo["RESOURCETYPE"].ToString().Equals("LP"))
                        {
                            Icon_LessonList.Add(jo);
                        }
                    }
                }
            }

            // The quyu, xiaoben and class branches all read lessonList and keep only entries that
            // have no SpeciesId property. The JObject indexer returns null for a missing key, so
            // this test does not throw.
            if (this.lessonFlag.Equals("quyu"))
            {
                foreach (JObject jo in lessonList)
                {
                    if (jo["SpeciesId"] == null)
                    {
                        Icon_LessonList.Add(jo);
                    }
                }
            }

            if (this.lessonFlag.Equals("xiaoben"))
            {
                foreach (JObject jo in lessonList)
                {
                    if (jo["SpeciesId"] == null)
                    {
                        Icon_LessonList.Add(jo);
                    }
                }
            }

            if (this.lessonFlag.Equals("class"))
            {
                foreach (JObject jo in lessonList)
                {
                    if (jo["SpeciesId"] == null)
                    {
                        Icon_LessonList.Add(jo);
                    }
                }
            }

        }


        /// <summary>
        /// Runs on the UI thread once the list is built. For each known lessonFlag it first resets
        /// the page state with Icon_InitPageValue and then draws page 1. Teach pages are drawn
        /// through backgroundWorker2, and the other flags call their icon renderer directly.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted_1(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.lessonFlag.Equals("teach"))
            {
                Icon_InitPageValue();
                backgroundWorker2.RunWorkerAsync(1);
            }
            if (this.lessonFlag.Equals("my"))
            {
                Icon_InitPageValue();
                InitMyLessonList_Icon(1);
            }
            if (this.lessonFlag.Equals("quyu"))
            {
                Icon_InitPageValue();
                InitQuYu_Icon(1);
            }
            if (this.lessonFlag.Equals("xiaoben"))
            {
                Icon_InitPageValue();
                this.InitXiaoBen_Icon(1);
            }
            if (this.lessonFlag.Equals("class"))
            {
                Icon_InitPageValue();
                this.InitClassIcon(1);
            }
        }

        /// <summary>
        /// Redraws the page that pageEx1.pageNo holds, picking the row or icon renderer from
        /// bbtConfig.viewMode and the data set from lessonFlag. lessonFlag holds one string, so at
        /// most one branch runs, and an unknown view mode or flag draws nothing.
        /// </summary>
        private void pageEx1_PageNextClick(object sender, EventArgs e)
        {
            if (bbtConfig.viewMode.Equals("list"))
            {
                if (lessonFlag.Equals("teach"))
                {
                    InitLessonRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("quyu"))
                {
                    InitQuYuRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    InitXiaoBenRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("class"))
                {
                   
                    InitClassRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("my"))
                {
                    InitMyLessonRows(pageEx1.pageNo);
                }
            }
            else if (bbtConfig.viewMode.Equals("icon"))
            {
                if (lessonFlag.Equals("teach"))
                {
                    // A click while backgroundWorker2 is still busy is ignored.
                    if (!backgroundWorker2.IsBusy)
                    {
                        // The page number is boxed into the worker argument and unboxed as an int
                        // in backgroundWorker2_DoWork.
                        backgroundWorker2.RunWorkerAsync(pageEx1.pageNo);
                    }
                }
                if (lessonFlag.Equals("quyu"))
                {
                    InitQuYu_Icon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    InitXiaoBen_Icon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("class"))
                {
                    InitClassIcon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("my"))
                {
                    InitMyLessonList_Icon(pageEx1.pageNo);
                }
            }
        }

        /// <summary>
        /// Mirrors the next-page handler with one difference: in icon view the teach page is drawn
        /// by calling InitLessonRows_Icon directly on the UI thread instead of through
        /// backgroundWorker2.
        /// </summary>
        private void pageEx1_PagePreClick(object sender, EventArgs e)
        {
            if (bbtConfig.viewMode.Equals("list"))
            {
                if (lessonFlag.Equals("teach"))
                {
                    InitLessonRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("quyu"))
                {
                    InitQuYuRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    InitXiaoBenRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("class"))
                {
                    InitClassRows(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("my"))
                {
                    InitMyLessonRows(pageEx1.pageNo);
                }
            }
            else if (bbtConfig.viewMode.Equals("icon"))
            {
                if (lessonFlag.Equals("teach"))
                {
                    InitLessonRows_Icon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("quyu"))
                {
                    InitQuYu_Icon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    InitXiaoBen_Icon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("class"))
                {
                    InitClassIcon(pageEx1.pageNo);
                }
                if (lessonFlag.Equals("my"))
                {
                    InitMyLessonList_Icon(pageEx1.pageNo);
                }
            }
        }

        /// <summary>
        /// Lets the user pick one file and warns when lessonList already holds a resource with the
        /// same file name. It then shows a waiting overlay and hands the file list to uploadWorker.
        /// Cancelling the dialog or answering No returns before anything is started.
        /// </summary>
        private void panelTop1_UpLoadClick(object sender, EventArgs e)
        {
            List<ResInfo> resInfoList = new List<ResInfo>();

            OpenFileDialog ofd = new OpenFileDialog();
            // Four filter groups: documents, audio and video, images, and a combined list. Each
            // group is display text followed by semicolon-separated patterns.
            ofd.Filter = "文档文件|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps" +
                         "|视频文件|*.mp4;*.mp3;*.mpg;*.wma;*.wav;*.3gp;*.wmv;*.rm;*.rmvb;*.asf;*.avi;" +
                         "|图片文件|*.jpg; *.jpeg;*.bmp;*.png;*.gif;" +
                         "|所有文件(*.*)|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps;*.jpg;*.png;*.gif;" +
                         "*.bmp;*.mp3;*.mp4;*.rm;*.rmvb;*.avi;*.asf;*.swf;*.flv;*.rar;*.zip;*.dps;*.pdf;*.et;*.dat;*.wmv;*.wav;" +
                         "*.mov;*.vob;";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fileType = ofd.FileName.Substring(ofd.FileName.LastIndexOf(".") + 1);

                resInfoList = new List<ResInfo>();
                // Multiselect is off, so FileNames holds just the chosen path and the list gets
                // one entry.
                foreach (string fullPath in ofd.FileNames)
                {
                    ResInfo resInfo = new ResInfo();
                    resInfo.localPath = fullPath;
                    // Keeps the file's name, e.g. "C:\docs\Plan.ppt" gives "Plan.ppt".
                    resInfo.fileName = System.IO.Path.GetFileName(fullPath);
                    resInfoList.Add(resInfo);
                }

                bool flag = false;
                string str = "";
                // Each stored name is rebuilt as ResName plus "." plus the lowercased ExtName and
                // compared case-sensitively with the chosen name. Stored "Plan" and "PPT" give
                // "Plan.ppt", which matches a chosen "Plan.ppt" but not "Plan.PPT". If several
                // entries match, str keeps the last one for the prompt.
                foreach (JObject jo in lessonList)
                {
                    string fileName = jo["ResName"].ToString() + "." + jo["ExtName"].ToString().ToLower();
                    foreach (ResInfo resInfo in resInfoList)
                    {
                        if (fileName.Equals(resInfo.fileName))
                        {
                            flag = true;
                            str = fileName;
                        }
                    }
                }
                // The prompt only asks. Answering Yes continues to the same upload path, with no
                // separate overwrite step here.
                if (flag)
                {
                    if (MessageBox.Show("我的资源中已经存在《" + str + "》，要覆盖吗?",
                                                   "系统提示", MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // The overlay is shown before the worker starts. cmd is a field rather than a
                // local, so the overlay object stays reachable after this handler returns.
                cmd = new OpaqueCommand();
                cmd.isShow = true;
                cmd.ShowOpaqueLayer(this, 125, true, "正在上传，请稍候");
                uploadWorker.RunWorkerAsync(resInfoList);
            }

        }

        /// <summary>
        /// The close and minimize picture boxes swap between a highlighted and a normal resource
        /// image on mouse enter and leave.
        /// </summary>
        private void picQuit_MouseEnter(object sender, EventArgs e)
        {
            picQuit.BackgroundImage = Properties.Resources.选中关闭;
        }

        private void picQuit_MouseLeave(object sender, EventArgs e)
        {
            picQuit.BackgroundImage = Properties.Resources.关闭;
        }

        private void picMin_MouseEnter(object sender, EventArgs e)
        {
            picMin.BackgroundImage = Properties.Resources.选中最小化;
        }

        private void picMin_MouseLeave(object sender, EventArgs e)
        {
            picMin.BackgroundImage = Properties.Resources.最小化;
        }

        /// <summary>
        /// Receives the page number boxed by RunWorkerAsync, and a non-int argument throws
        /// InvalidCastException when unboxed. InitLessonRows_Icon then runs on the worker thread.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            int pageNo = (int)e.Argument;
            InitLessonRows_Icon(pageNo);
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void linkLabel1_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In the toolbar link hover handlers, enter sets the link white and leave restores RGB(44,
        /// 89, 118), the same colour the live-class link uses when idle. Each handler casts sender,
        /// so one handler can serve any LinkLabel it is attached to.
        /// </summary>
        private void linkLabel1_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkLabel2_MouseHover(object sender, EventArgs e)
        {
        }

        private void linkLabel2_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel2_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkLabel1_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel4_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel4_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkLabel5_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel5_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkLabel6_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel6_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkScreenRecord_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkScreenRecord_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        private void linkLabel8_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.White;
        }

        private void linkLabel8_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = sender as LinkLabel;
            label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
        }

        /// <summary>
        /// 省略多余字符串
        /// </summary>
        public static string GetSubString(string str, int length)
        {
            // Measures display width by counting CJK ideographs in U+4E00 to U+9FA5 as 2 and every
            // other character as 1. It cuts at the first character that pushes the width past
            // length. Example: ("ab中文", 4) gives running widths 1, 2, 4, 6, n stops at 3, and the
            // result is "ab中..". A string that fits is returned whole, an empty string returns
            // empty, and a null str throws on s.Length.
            string s = str;
            int len = 0;
            int n = 0;

            for (int i = 0; i < s.Length; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(s.Substring(i, 1), @"[\u4e00-\u9fa5]+"))
                {
                    len += 2;
                }
                else
                {
                    len++;
                }
                // n counts the characters that still fit. When len first exceeds length, those n
                // characters are returned with ".." appended, so ("a", 0) gives just "..".
                if (!(len > length))
                {
                    n++;
                }
                if (len > length)
                {
                    return s.Substring(0, n) + "..";
                }
            }
            return s;
        }
        /// <summary>
        /// Opens contextMenuStrip1 at a point 10 pixels left of pictureBox3's left edge and level
        /// with its bottom edge, computed from the box's Location and Height.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Point p = new Point(pictureBox3.Location.X - 10, pictureBox3.Location.Y + pictureBox3.Height);
            contextMenuStrip1.Show(p);
        }

        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            pictureBox3.Image = banbantong.Properties.Resources.设置选中;
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            pictureBox3.Image = banbantong.Properties.Resources.设置未选中;
        }

        /// <summary>
        /// Setting the flag relabels linkLiveClass and switches its ForeColor between a light
        /// yellow live state and the idle RGB(44, 89, 118).
        /// </summary>
        public bool IsLineVideo
        {
            get { return _IsLineVideo; }
            set
            {
                _IsLineVideo = value;
                if (_IsLineVideo)
                {
                    this.linkLiveClass.Text = "正在直播";
                    linkLiveClass.ForeColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    this.linkLiveClass.Text = "在线课堂";
                    linkLiveClass.ForeColor = System.Drawing.Color.FromArgb(44, 89, 118);
                }
            }
        }

        /// <summary>
        /// Shows a re-login notice when BBTPublic.SingleLogin is set and a no-permission notice
        /// when RecordLimit is anything but "0". Otherwise it opens FrmPeopleSelect with this form
        /// passed in. Only one such window is kept: a missing or disposed one is recreated, and a
        /// live one is restored to normal size and activated.
        /// </summary>
        private void linkLiveClass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(BBTPublic.SingleLogin)
            {
                FrmOkTip f = new FrmOkTip() { label1 = { Text = "您的账号已在其他地方登录，请重新登录!" } }; 
                f.Show();
            }
            else if (LoginInfo.RecordLimit != "0")
            {
                FrmOkTip f = new FrmOkTip() { label1 = { Text = "您没有此项操作权限" } };
                f.Show();
            }
            else
            {
                if (formLineSee == null || formLineSee.IsDisposed)
                {
                    formLineSee = new FrmPeopleSelect(this);
                    formLineSee.Show();
                }
                else
                {
                    formLineSee.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    formLineSee.Activate();
                }
            }
        }


        /// <summary>
        /// While IsLineVideo is true, mouse enter and leave leave LinkColor unchanged. Otherwise
        /// they behave like the other toolbar links.
        /// </summary>
        private void linkLiveClass_MouseEnter(object sender, EventArgs e)
        {
            if (!IsLineVideo)
            {
                LinkLabel label = sender as LinkLabel;
                label.LinkColor = System.Drawing.Color.White;
            }
        }

        private void linkLiveClass_MouseLeave(object sender, EventArgs e)
        {
            if (!IsLineVideo)
            {
                LinkLabel label = sender as LinkLabel;
                label.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
            }
        }

        ///
        ///根据班班通服务器配置XML文件控制按钮的显示和隐藏
        public void Get_SysFonction()
        {
            // Reads the Fonction elements of a server XML file in document order and keeps the id
            // of each one whose isVisible attribute converts to true. XmlResolver is set to null
            // so no external resources are resolved while parsing. An exception in the read loop
            // is swallowed, and the ids gathered up to that point are still used.
            try
            {
                ArrayList alliststloginitem = new ArrayList();
                XmlTextReader xmlloginreader;
                xmlloginreader = new XmlTextReader("http://config.example/bbtclient/bbtfonction.xml");
                xmlloginreader.XmlResolver = null;
                try
                {
                    while (xmlloginreader.Read())
                    {
                        if (xmlloginreader.Name == "Fonction")
                        {
                            string id = xmlloginreader["id"].ToString();
                            bool isVisible = Convert.ToBoolean(xmlloginreader["isVisible"]);
                            if (isVisible)
                            {
                                alliststloginitem.Add(id);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    xmlloginreader.Close();
                }
                // With no visible ids the toolbar layout is left as it was. Otherwise
                // tableLayoutPanel3 is emptied and given one column per visible id.
                if (alliststloginitem.Count > 0)
                {
                    this.tableLayoutPanel3.Controls.Clear();
                    this.tableLayoutPanel3.ColumnCount = alliststloginitem.Count;
                    int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    screenWidth = screenWidth - this.tableLayoutPanel1.Width - 50;

                    int tableColumnWidth = 100 / this.tableLayoutPanel3.ColumnCount;
                    // Column i follows the id's position in the file, so the XML order sets the
                    // left-to-right order of the links. "linkLiveClass" and unknown ids still use
                    // up a column index but place no control and add no column style.
                    for (int i = 0; i < alliststloginitem.Count; i++)
                    {
                        string id = alliststloginitem[i].ToString();
                        switch (id)
                        {
                            case "linkLabel4":
                                this.linkLabel4.Visible = true;
                                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49953f));
                                this.tableLayoutPanel3.Controls.Add(this.linkLabel4, i, 0);
                                break;
                            case "linkLabel5":
                                this.linkLabel5.Visible = true;
                                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49953f));
                                this.tableLayoutPanel3.Controls.Add(this.linkLabel5, i, 0);
                                break;
                            case "linkLabel6":
                                this.linkLabel6.Visible = true;
                                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49953f));
                                this.tableLayoutPanel3.Controls.Add(this.linkLabel6, i, 0);
                                break;
                            case "linkScreenRecord":
                                this.linkScreenRecord.Visible = true;
                                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49953f));
                                this.tableLayoutPanel3.Controls.Add(this.linkScreenRecord, i, 0);
                                break;
                            case "linkLabel8":
                                this.linkLabel8.Visible = true;
                                this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49953f));
                                this.tableLayoutPanel3.Controls.Add(this.linkLabel8, i, 0);
                                break;
                            case "linkLiveClass":
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns true only when a School element has an id equal to LoginInfo.schoolId and an
        /// isVisible that converts to true, and reading stops at that first match. Any read or
        /// parse failure yields false, as does a School element without an id attribute, because
        /// ToString on the null value throws and the catch sets false. Convert.ToBoolean turns a
        /// missing isVisible into false.
        /// </summary>
        private bool Is_Visible()
        {
            bool isVisible = false;
            ArrayList alliststloginitem = new ArrayList();
            XmlTextReader xmlloginreader;
            xmlloginreader = new XmlTextReader("http://config.example/bbtclient/LinePlayList.xml");
            xmlloginreader.XmlResolver = null;
            try
            {
                while (xmlloginreader.Read())
                {
                    if (xmlloginreader.Name == "School")
                    {
                        string id = xmlloginreader["id"].ToString();
                        bool isThisVisible = Convert.ToBoolean(xmlloginreader["isVisible"]);
                        if (id == LoginInfo.schoolId && isThisVisible)
                        {
                            isVisible = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isVisible = false;
            }
            finally
            {
                xmlloginreader.Close();
            }
            return isVisible;
        }

        /// <summary>
        /// Shown fires once, when the form is first displayed, so loginForm is hidden only after
        /// the main window is on screen.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.loginForm.Hide();
        }

        /// <summary>
        /// Handles WM_HOTKEY (0x0312) before default processing. Every message, including a handled
        /// hotkey, is still passed to base.WndProc afterwards.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0312://HOTKETY_CONST
                    // WParam carries the identifier the hotkey was registered with, and only
                    // identifier 27 is acted on here.
                    if (m.WParam.ToString().Equals("27"))
                    {
                        if (this.linkScreenRecord.Text != "录  制")
                        {
                            // linkLabel7_LinkClicked is passed a null sender and null args, so it
                            // must not touch either. This branch runs only while linkScreenRecord
                            // shows text other than "录  制" (a recording runs), and it then brings this form back
                            // maximized and focused.
                            linkLabel7_LinkClicked(null, null);
                            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            this.Activate();
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Applies the same checks and single-window reuse as linkLiveClass_LinkClicked. It reports
        /// a missing permission with a modal MessageBox instead of a FrmOkTip notice.
        /// </summary>
        private void linkLiveClass_Click(object sender, EventArgs e)
        {
            if (BBTPublic.SingleLogin)
            {
                FrmOkTip f = new FrmOkTip() { label1 = { Text = "您的账号已在其他地方登录，请重新登录!" } };
                f.Show();
            }
            else if (LoginInfo.RecordLimit != "0")
            {
                MessageBox.Show("您没有使用此功能的权限,如有疑问请拨打客服电话 400-000-0000", "系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (formLineSee == null || formLineSee.IsDisposed)
                {
                    formLineSee = new FrmPeopleSelect(this);
                    formLineSee.Show();
                }
                else
                {
                    formLineSee.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    formLineSee.Activate();
                }
            }
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// When disposing is true (an explicit Dispose call rather than finalization), the
        /// designer's components container is disposed. base.Dispose then releases the form's own
        /// resources in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
	}
}
