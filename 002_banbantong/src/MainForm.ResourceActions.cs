/*
 * Handles the main form's resource actions: opening, saving, deleting, sharing and uploading the
 * resources shown as icons, plus paging and switching between the two main panels. Each icon's Tag
 * holds a JObject with keys such as ResId, ResName, ExtName, FileUrl and IconUrl; the handlers
 * copy these into a ResInfo and pick its resourceType from the current lessonFlag. Server calls
 * and transfers run on BackgroundWorker instances, and their completion handlers hide the opaque
 * wait layer in cmd. After a delete, or after an upload that succeeds, lessonFlag is set to "my"
 * and loadList reloads the list. While a download runs, FrmDownProgress is shown modally, so the
 * click handler only continues once that dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using banbantong.tool;
using banbantong.Utils;
using banbantong.resList;
using banbantong.Settings;
using System.Text;
using System.Net.NetworkInformation;
using Seldalio.Campus.Protocol;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The video list dialog opens only when VideoConfig.PingIp succeeds for the trimmed
        /// bbtConfig.vedioIp; otherwise a tip is shown instead of the dialog.
        /// </summary>
        private void Tool_nouplodFile_Click(object sender, EventArgs e)
        {
            if (VideoConfig.PingIp(bbtConfig.vedioIp.Trim()))
            {
                FrmVideoList vf = new FrmVideoList();
                vf.ShowDialog();
            }
            else
            {
                FrmOkTip ft = new FrmOkTip();
                // The tip is shown non-modally with Show, so this handler returns at once and the
                // tip stays open by itself.
                ft.showTime = 15;
                ft.label1.Text = "无法连接到一体机，请检查网络连接和一体机连接地址设置！";
                ft.Show();
                // Clearing the local variable does not close or dispose the tip form that Show has
                // already displayed.
                ft = null;
            }
        }
        //帮助&关于

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox1 = new AboutBox1();
            aboutBox1.ShowDialog();
        }
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// 单击图标标题时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OpenClick(object sender, EventArgs e)
        {
                // The sender must be a Control whose Tag is a JObject, and the JObject must have
                // every key read below; a missing key makes the indexer return null, and ToString
                // then throws. tvUnits must also have a selected node, because its Tag becomes
                // parentId.
                Control pictureBox = (Control)sender;
                JObject jo = pictureBox.Tag as JObject;
                ResInfo resInfo = new ResInfo();
                // The cache file name is ResId plus the lower-cased ExtName, passed through
                // ToLocalFileName: ResId "a:b" with ExtName "PDF" becomes "a_b.pdf" in the temp
                // folder under the startup path.
                string filename = ToLocalFileName(jo["ResId"].ToString() + "." + jo["ExtName"].ToString().ToLower());
                string localPath = Application.StartupPath + "\\temp\\" + filename;
                resInfo.fileName = jo["ResName"].ToString();
                resInfo.localPath = localPath;
                // When IconUrl is "local" the file already sits on disk, so FileUrl replaces the
                // temp cache path both in resInfo and in the existence check further down.
                if ("local".Equals(jo["IconUrl"].ToString()))
                {
                    resInfo.localPath = jo["FileUrl"].ToString();
                    localPath = jo["FileUrl"].ToString();
                }
                resInfo.fileUrl = jo["FileUrl"].ToString();
                resInfo.fileExt = jo["ExtName"].ToString();
                resInfo.fileKey = jo["ResId"].ToString();
                resInfo.resSrc = jo["IconUrl"].ToString();
                resInfo.parentId = tvUnits.SelectedNode.Tag.ToString();
                // resourceType follows lessonFlag. For "teach" an exact SpeciesId match picks "1"
                // or "3", and any other value gives "4". For "my" RESOURCETYPE is copied, and
                // "quyu" and "xiaoben" both use "1". Any other flag, such as "class", leaves the
                // field at ResInfo's default.
                if (lessonFlag.Equals("teach"))
                {
                    if (jo["SpeciesId"].ToString().Equals("T01,T002;"))
                    {
                        resInfo.resourceType = "1";
                    }
                    else if (jo["SpeciesId"].ToString().Equals("T01,T003;"))
                    {
                        resInfo.resourceType = "3";
                    }
                    else
                    {
                        resInfo.resourceType = "4";
                    }
                }
                if (lessonFlag.Equals("my"))
                {
                    resInfo.resourceType = jo["RESOURCETYPE"].ToString();
                }
                if (lessonFlag.Equals("quyu"))
                {
                    resInfo.resourceType = "1";
                }
                if (lessonFlag.Equals("xiaoben"))
                {
                    resInfo.resourceType = "1";
                }
                // A FileUrl of "TEST" marks an entry that is not a file. CreateTime goes into
                // fileUrl, fileExt becomes "TEST", and PageForms opens it directly, with no cache
                // check or download.
                if (jo["FileUrl"].ToString().Equals("TEST"))
                {
                    resInfo.fileKey = jo["ResId"].ToString();
                    resInfo.fileName = jo["ResName"].ToString();
                    resInfo.fileUrl = jo["CreateTime"].ToString();
                    resInfo.fileExt = "TEST";
                    // pageForm is shared between clicks and is only created again when it is null
                    // or has been disposed, so later resources open in the same PageForms window.
                    if (pageForm == null || pageForm.IsDisposed)
                    {
                        pageForm = new PageForms(this);
                    }
                        pageForm.openForm(resInfo);
                        pageForm.Show();
                }
                else
                {
                    // Media files go straight to PageForms without checking the local cache or
                    // downloading, whatever localPath holds.
                    if (FileUtils.IsMediaFile(resInfo.fileExt))
                    {
                        if (pageForm == null || pageForm.IsDisposed)
                        {
                            pageForm = new PageForms(this);
                        }
                            pageForm.openForm(resInfo);
                  }
                  else
                  {
                    // Other files are opened from localPath if that file exists. That path is
                    // either the temp cache or the "local" FileUrl; if the file is absent it is
                    // downloaded first.
                    FileInfo fi = new FileInfo(localPath);
                    if (fi.Exists)
                    {
                        // zip and rar files are handed to the shell, so whatever program the
                        // system associates with the extension opens them; every other type opens
                        // inside PageForms.
                        if (resInfo.fileExt.ToLower() == "zip" || resInfo.fileExt.ToLower() == "rar")
                        {
                            //打开zip rar 文件

                            try
                            {
                                Process.Start(new ProcessStartInfo(resInfo.localPath));
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                log.LogWriter(ex.Message, true);
                                log.LogWriter(ex.StackTrace, true);
                                // When the shell start fails, the error goes to the day's log and
                                // the method returns here, skipping the Show and the error-tab
                                // cleanup at the end.
                                return;
                            }
                        }
                        else
                        {
                            if (pageForm == null || pageForm.IsDisposed)
                            {
                                pageForm = new PageForms(this);
                            }
                                pageForm.openForm(resInfo);
                        }
                    }
                    else
                    {
                        // The worker gets its inputs as one dictionary keyed by name: the URL, the
                        // target path, the ResInfo to fill in and the progress form field.
                        string DownloadUrl = jo["FileUrl"].ToString();
                        HttpDownLoader httpDown = new HttpDownLoader();
                        Dictionary<string, Object> dict = new Dictionary<string, object>();
                        dict.Add("DownloadUrl", DownloadUrl);
                        dict.Add("LocalPath", localPath);
                        dict.Add("resInfo", resInfo);
                        dict.Add("fpb", fpb);
                        // The worker starts before the progress dialog is created. ShowDialog then
                        // blocks this handler until the dialog closes, so the IsDownload check
                        // below only runs after that.
                        worker.RunWorkerAsync(dict);
                        fpb = new FrmDownProgress();
                        fpb.worker = worker;
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                        // ResInfo is a reference type (delWorker_DoWork casts to it with as), so
                        // the worker and this code share the same object, and IsDownload and
                        // errorMsg here hold what was set on it.
                        if (resInfo.IsDownload)
                        {
                            if (resInfo.fileExt.ToLower() == "zip" || resInfo.fileExt.ToLower() == "rar")
                            {
                                //打开zip rar 文件

                                try
                                {
                                    Process.Start(new ProcessStartInfo(resInfo.localPath));
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                    log.LogWriter(ex.Message, true);
                                    log.LogWriter(ex.StackTrace, true);
                                }
                            }
                            else
                            {
                                if (pageForm == null || pageForm.IsDisposed)
                                {
                                    pageForm = new PageForms(this);
                                }
                                    pageForm.openForm(resInfo);
                            }
                        }
                        else
                        {
                            // On a failed download only the message is shown and nothing is
                            // opened.
                            MessageBox.Show(resInfo.errorMsg);
                        }

                    }
                  }
                }
                // The window is shown for any path that left a live pageForm, including the zip
                // and rar branches when a PageForms window already existed from an earlier click.
                if (pageForm != null && !pageForm.IsDisposed)
                {
                    pageForm.Show();
                }
                // When PageForms has recorded error forms, the tab whose attached control has the
                // same window handle as the first recorded form is removed. Only that first entry
                // and its first matching tab are handled, and the list itself is not cleared here.
                if (pageForm != null && pageForm.ErrFormList.Count > 0)
                {
                    System.Windows.Forms.Form ff = pageForm.ErrFormList[0] as System.Windows.Forms.Form;
                    for (int i = 0; i < pageForm.tabControl1.Tabs.Count; i++)
                    {
                        if (pageForm.tabControl1.Tabs[i].AttachedControl.Handle == ff.Handle)
                        {
                            DevComponents.DotNetBar.TabItem ti = pageForm.tabControl1.Tabs[i];
                            pageForm.tabControl1.Tabs.Remove(ti);
                            break;
                        }
                    }
                }
        }

        /// <summary>
        /// Write-only switch between the two panels: true shows panelMain and hides panelKj, and
        /// false does the reverse. Each time, the shown panel is brought to the front.
        /// </summary>
        public bool MainAndTopVisible
        {
            set
            {
                _mainAndVisible = value;
                if (value)
                {
                    panelMain.Visible = true;
                    panelKj.Visible = false;
                    panelMain.BringToFront();
                }
                else
                {
                    panelKj.Visible = true;
                    panelMain.Visible = false;
                    panelKj.BringToFront();
                }
                
            }
        }

        /// <summary>
        /// true makes panelKj cover the primary screen's whole working area from the top-left
        /// corner and hides panelMain. false only stores the flag and leaves both panels as they
        /// are.
        /// </summary>
        public bool KjVisible
        {
            get
            {
                return _KjVisible;
            }
            set
            {
                _KjVisible = value;
                if (value)
                {
                    panelKj.Location = new Point(0, 0);
                    panelKj.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                    panelKj.BringToFront();
                    panelKj.Visible = true;
                    panelMain.Visible = false;
                }
            }
        }
        /// <summary>
        /// true places panelKj 67 pixels down and makes it 67 pixels shorter, so panelMain, which
        /// stays visible, shows in the strip above it. On a 1920×1040 working area panelKj becomes
        /// 1920×973 at (0,67). false only stores the flag.
        /// </summary>
        public bool KjTopVisible
        {
            get
            {
                return _KjTopVisible;
            }
            set
            {
                _KjTopVisible = value;
                if (value)
                {
                    panelKj.Location = new Point(0, 67);
                    panelKj.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height-67);
                    panelKj.Visible = true;
                    panelKj.BringToFront();
                    panelMain.Visible = true;
                }
            }
        }
        /// <summary>
        /// The assigned value is ignored, so setting either true or false shows panelMain, hides
        /// panelKj and brings panelMain to the front.
        /// </summary>
        public bool MainVisible
        {
            set
            {
                panelMain.BringToFront();
                panelKj.Visible = false;
                panelMain.Visible = true;
            }
        }
        /// <summary>
        /// 图标选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicClick(object sender, EventArgs e)
        {
                // The selection line is cleared on every child and then set on the clicked icon,
                // so at most one icon shows it. Every child of panelIconList must be a LargeView,
                // otherwise the as cast yields null and the property set throws.
                foreach (Control c in panelIconList.Controls)
                {
                    LargeView lv = c as LargeView;
                    lv.lineVisible = false;
                }
                LargeView pictureBox = sender as LargeView;
                pictureBox.lineVisible = true;
        }
        /// <summary>
        /// The folder dialog starts in the last folder the user confirmed, kept in defaultfilePath,
        /// or in getUserFolder() while that is still empty; a confirmed choice becomes the new
        /// default.
        /// </summary>
        private void DownClick(object sender, EventArgs e)
        {
                Control sd = (Control)sender;
                FolderBrowserDialog file = new FolderBrowserDialog();
                if (defaultfilePath != "")
                {
                    file.SelectedPath = defaultfilePath;
                }
                else
                {
                    file.SelectedPath = getUserFolder();
                }
                if (file.ShowDialog() == DialogResult.OK)
                {
                    defaultfilePath = file.SelectedPath;
                    string path = file.SelectedPath;
                    JObject jo = sd.Tag as JObject;
                    ResInfo resInfo = new ResInfo();
                    // Unlike OpenClick, the saved file is named after the readable ResName rather
                    // than ResId, so "Unit 1: Intro" with ExtName "PPT" is saved as "Unit 1_
                    // Intro.ppt".
                    string filename = ToLocalFileName(jo["ResName"].ToString() + "." + jo["ExtName"].ToString().ToLower());
                    string localPath = file.SelectedPath + "\\" + filename;
                    FileInfo fi = new FileInfo(localPath);
                    // If a file with that name already exists, Cancel stops before any transfer,
                    // while OK goes on and downloads to the same path.
                    if (fi.Exists)
                    {
                        DialogResult dr = MessageBox.Show("此位置已经包含同名文件,是否要覆盖？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Cancel) return;
                    }
                    resInfo.fileName = jo["ResName"].ToString();
                    resInfo.localPath = localPath;
                    resInfo.fileUrl = jo["FileUrl"].ToString();
                    resInfo.fileExt = jo["ExtName"].ToString();
                    resInfo.fileKey = jo["ResId"].ToString();
                    resInfo.parentId = tvUnits.SelectedNode.Tag.ToString();
                    // resourceType is chosen by the same lessonFlag and SpeciesId rules as in
                    // OpenClick.
                    if (lessonFlag.Equals("teach"))
                    {
                        if (jo["SpeciesId"].ToString().Equals("T01,T002;"))
                        {
                            resInfo.resourceType = "1";
                        }
                        else if (jo["SpeciesId"].ToString().Equals("T01,T003;"))
                        {
                            resInfo.resourceType = "3";
                        }
                        else
                        {
                            resInfo.resourceType = "4";
                        }
                    }
                    if (lessonFlag.Equals("my"))
                    {
                        resInfo.resourceType = jo["RESOURCETYPE"].ToString();
                    }
                    if (lessonFlag.Equals("quyu"))
                    {
                        resInfo.resourceType = "1";
                    }
                    if (lessonFlag.Equals("xiaoben"))
                    {
                        resInfo.resourceType = "1";
                    }
                    string DownloadUrl = jo["FileUrl"].ToString();
                    HttpDownLoader httpDown = new HttpDownLoader();
                    Dictionary<string, Object> dict = new Dictionary<string, object>();
                    dict.Add("DownloadUrl", DownloadUrl);
                    dict.Add("LocalPath", localPath);
                    dict.Add("resInfo", resInfo);
                    dict.Add("fpb", fpb);
                    // downWorker is used here rather than worker. After the dialog closes, resInfo
                    // is not checked and nothing is opened; the resource is only saved to the
                    // chosen folder.
                    downWorker.RunWorkerAsync(dict);
                    fpb = new FrmDownProgress();
                    fpb.worker = downWorker;
                    fpb.progressText = "正在下载资源,请稍候...";
                    fpb.ShowDialog();
                  
                }
        }
        private void IconDelClick(object sender, EventArgs e)
        {
                Control sd = (Control)sender;
                // Only an explicit Yes continues; the dialog offers only Yes and No.
                DialogResult dr = MessageBox.Show("确定要删除吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return;
                JObject jo = sd.Tag as JObject;
                cmd = new OpaqueCommand();
                // The opaque layer stays over the form until delWorker_RunWorkerCompleted hides
                // it, whichever way the request ends.
                cmd.ShowOpaqueLayer(this, 125, true, "删除中,请稍候...");
                cmd.isShow = true;
                ResInfo resInfo = new ResInfo();
                string filekey = jo["ResId"].ToString();
                // RESOURCETYPE must be present in the Tag, because the ToString call on a missing
                // key throws before the worker starts.
                string resType = jo["RESOURCETYPE"].ToString();
                // DataType decides which endpoint delWorker_DoWork calls. A non-blank value uses
                // the video record endpoint, and a missing or blank value is stored as "" so the
                // worker picks the my-resource delete request instead.
                if (jo["DataType"] != null && jo["DataType"].ToString().Trim() != "")
                {
                    resInfo.fileClass = jo["DataType"].ToString().Trim();
                }
                else
                {
                    resInfo.fileClass = "";
                }
                resInfo.fileKey = filekey;
                resInfo.resourceType = resType;
                // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if delWorker is
                // still busy with an earlier delete.
                delWorker.RunWorkerAsync(resInfo);
        }
        private void IconDownClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each character from Path.GetInvalidFileNameChars is replaced with '_', and length and
        /// all other characters stay the same, so "a:b?.txt" becomes "a_b_.txt". Dots stay, so the
        /// extension survives.
        /// </summary>
        private static string ToLocalFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
        private void ShareClassClick(object sender, EventArgs e)
        {
                // Only ResId is passed to the share dialog, and the success tip appears only when
                // that dialog closes with OK.
                Control sd = (Control)sender;
                FrmShareRes frmShareRes = new FrmShareRes();
                JObject jo = sd.Tag as JObject;
                ResInfo resInfo = new ResInfo();
                resInfo.fileKey = jo["ResId"].ToString();
                frmShareRes.resInfo = resInfo;
                frmShareRes.ShowDialog();
                if (frmShareRes.DialogResult == DialogResult.OK)
                {
                    FrmOkTip ft = new FrmOkTip();
                    ft.label1.Text = "分享成功";
                    ft.Show();
                }
        }
        private void ShareXbClick(object sender, EventArgs e)
        {
          // Any exception, such as a missing CourseInfo or userInfo key or a reply that is not
          // JSON, is caught and dropped, so the user then sees no tip at all.
          try
          {
            Control sd = (Control)sender;
            JObject jo = sd.Tag as JObject;
              string URL = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ADD_MYRES_URL;
              ServerHelper serverHelper = new ServerHelper();
              Json json = new Json();
              // StreamingNo and TimeStamp are both taken from the current time in two formats; the
              // request goes to SERVER_BASE_URL plus SERVER_ADD_MYRES_URL.
              json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
              json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
              Json json1 = new Json();
              // The course fields come from the course currently held in LoginInfo.CourseInfo, not
              // from the icon, so the resource is added under that course.
              json1.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
              json1.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
              json1.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
              json1.Add("articleId", LoginInfo.CourseInfo["articleId"].ToString());
              json1.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
              json1.Add("resId", jo["ResId"].ToString());
              // flag, addTo and checkState are sent as the fixed strings "1", "1" and "2".
              json1.Add("flag", "1");
              json1.Add("addTo", "1");
              json1.Add("checkState", "2");
              json.Add("Params", json1);
              json.Add("AppId", BBTPublic.APPID_2);
              json.Add("Source", BBTPublic.APPID_Type);
              string v = json.Value;
              string result = serverHelper.PostData(URL, json);
              // An empty reply or the literal "01" ends the method with no message; any other
              // reply is parsed as a JSON object.
              if (string.IsNullOrEmpty(result))
              {
                return;
              }
              if (result == "01")
              {
                return;
              }
              else
              {
                JObject obj = JObject.Parse(result);
                String Status = obj["Status"].ToString();
                JArray sw = new JArray();
                // Only a trimmed Status of "0" counts as success; any other value shows the
                // server's Msg with the failure text.
                if ("0".Equals(Status.Trim()))
                {
                  FrmOkTip ftip = new FrmOkTip();
                  ftip.label1.Text = "分享成功!";
                  ftip.Show();
                }
                else
                {
                  FrmOkTip ftip = new FrmOkTip();
                  ftip.label1.Text = "对不起！分享失败,错误信息:" + obj["Msg"].ToString();
                  ftip.Show();
                }
              }
          }
          catch (Exception)
          {

          }
        }
        private void IconAddMyRes(object sender, EventArgs e)
        {
            Control sd = (Control)sender;
            JObject jo = sd.Tag as JObject;
            // The resource id is passed to AddMyRes together with the fixed string "1".
            AddMyRes(jo["ResId"].ToString(), "1");
        }

        private void expandableSplitter3_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {

        }

        private void expandableSplitter3_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised through the worker's synchronization context, which lets
            // it update fpb's controls directly. A progress of 42 with a UserState of "x" gives
            // the text "42%  x".
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%  " + e.UserState;
        }

        private void panelList_Paint(object sender, PaintEventArgs e)
        {

        }
        //删除资源
        private void delWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The common fields go into the top level of the request, and
            // fileClass then decides what is added and where the request is sent.
            ResInfo resInfo = e.Argument as ResInfo;
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            json.Add("AppId", BBTPublic.APPID_2);
            json.Add("Source", BBTPublic.APPID_Type);
            string result = "";
            // Blank fileClass: userAccount, resId and resourceType are wrapped in Params and
            // posted to the my-resource delete URL.
            if (resInfo.fileClass == null || resInfo.fileClass.ToString().Trim() == "")
            {
                Json json1 = new Json();
                json1.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
                json1.Add("resId", resInfo.fileKey);
                json1.Add("resourceType", resInfo.resourceType);
                json.Add("Params", json1);
                result = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL, json);
            }
            else
            {
                // Otherwise Operation "3" and ResId go at the top level, with no Params, and are
                // posted to VideoConfig.SERVER_VIDEO_RECORD.
                json.Add("Operation", "3");
                json.Add("ResId", resInfo.fileKey);
                result = serverHelper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
               
                if (result == "01")
                {
                    // On this branch "01" is replaced with a Status "1" object, so the completion
                    // handler takes its failure branch and shows a message instead of meeting a
                    // parse error.
                    result = "{\"Status\":\"1\",\"Msg\":\"删除异常\"}";
                }
            }
            // A reply that is not a JSON object makes JObject.Parse throw, and BackgroundWorker
            // hands that exception to the completion handler as e.Error.
            JObject obj = JObject.Parse(result);
            e.Result = obj;
        }
        private void delWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Every outcome hides the layer, resets lessonList, switches lessonFlag to "my" and
            // calls loadList. Only success also shows loadingPanel and clears both list panels
            // before reloading.
            if (e.Error != null)
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                lessonList = new JArray();
                FrmOkTip ftErr = new FrmOkTip();
                ftErr.label1.Text = "对不起，请求异常：" + e.Error.Message;
                ftErr.Show();
                lessonFlag = "my";
                loadList(lessonFlag);
                return;
            }
            JObject obj = e.Result as JObject;
            String Status = obj["Status"].ToString();
            // A trimmed Status of "0" is success; any other value shows the server's Msg.
            if ("0".Equals(Status.Trim()))
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                FrmOkTip ft = new FrmOkTip();
                ft.label1.Text = "删除成功!";
                ft.Show();
                lessonList = new JArray();
                lessonFlag = "my";
                loadingPanel.Visible = true;
                loadingPanel.BringToFront();
                panelList.Controls.Clear();
                panelIconList.Controls.Clear();
                loadList(lessonFlag);
            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                lessonList = new JArray();
                FrmOkTip ft = new FrmOkTip();
                ft.label1.Text = "对不起，请求异常：" + obj["Msg"].ToString();
                ft.Show();
                lessonFlag = "my";
                loadList(lessonFlag);
            }
        }



        //上传资源
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Files are uploaded one after another. The overall result turns false when any upload
            // returns false or throws, and the loop still goes on with the remaining files.
            List<ResInfo> li = e.Argument as List<ResInfo>;
            ResInfo resInfo = new ResInfo();
            bool resul = true;
            foreach (ResInfo info in li)
            {
              try
              {
                  ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                  log.LogWriter(info.fileName + "(旧版)上传开始。。。" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), false);
                  byte[] ret;
                  // upload returns whether it succeeded and puts the server's reply bytes in ret.
                  // These are decoded as UTF-8 and parsed as JSON, so a reply that is not JSON
                  // throws into the outer catch and marks the batch as failed.
                  bool result = Utils.FileUploader.upload(info.localPath, info.fileName, uploadType, "1", out ret);//上传
                                                         
                                                                                                         
                  string resultStr = System.Text.Encoding.UTF8.GetString(ret);

                  JObject stresl = JObject.Parse(resultStr);
                  log.LogWriter(info.fileName + "(旧版)上传结束。。。" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), false);
                  if (!result)
                  {
                      resul = false;
                  }

                  try
                  {
                    if (result)
                    {
                      // The name is split at the last dot, so "Lesson.v2.PPT" gives "Lesson.v2"
                      // and "ppt". A name without a dot makes LastIndexOf return -1 and Substring
                      // throw, which the inner catch only logs.
                      string resName = info.fileName.Substring(0, info.fileName.LastIndexOf("."));
                      string extName = info.fileName.Substring(info.fileName.LastIndexOf(".")+1).ToLower();
                      // Every entry in lessonList whose ResName matches exactly and whose
                      // extension matches ignoring case is deleted on the server. This request
                      // identifies the user by userId, while delWorker_DoWork uses userAccount.
                      foreach (JObject jo in lessonList)
                      {
                          if (jo["ResName"].ToString().Equals(resName) && jo["ExtName"].ToString().ToLower().Equals(extName.ToLower()))
                          {
                              //进行删除操作
                              ServerHelper serverHelper = new ServerHelper();
                              Json json = new Json();
                              json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                              json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                              Json json1 = new Json();
                              json1.Add("userId", LoginInfo.userInfo["userId"].ToString());
                              json1.Add("resId", jo["ResId"].ToString());
                              json1.Add("resourceType", jo["RESOURCETYPE"].ToString());
                              json.Add("Params", json1);
                              json.Add("AppId", BBTPublic.APPID_2);
                              json.Add("Source", BBTPublic.APPID_Type);
                              string result1 = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL, json);
                              JObject obj = JObject.Parse(result1);
                          }
                      }
                    }
                  }
                  catch (Exception ee)
                  {
                      // Errors in this delete step are logged but do not change the overall
                      // result.
                      resInfo.IsDownload = false;
                      resInfo.errorMsg = ee.Message;
                      ErrorLog.LogText log1 = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                      log1.LogWriter(ee.Message, true);
                      log1.LogWriter(ee.StackTrace, true);
                  }

                  resInfo.IsDownload = true;

              }
              catch (Exception ex)
              {
                  // An upload or parse error in the outer block marks the whole batch as failed.
                  resul = false;
                  resInfo.IsDownload = false;
                  resInfo.errorMsg = ex.Message;
                  ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                  log.LogWriter(ex.Message, true);
                  log.LogWriter(ex.StackTrace, true);
              }
            }
            // The result is always a bool, which the completion handler casts directly.
            e.Result = resul;
        }
        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the five source labels are reset, the "my" list is reloaded and
            // uploadType is cleared. On failure only the wait layer is hidden, and uploadType
            // keeps its value.
            bool result = (bool)e.Result;
            if (result)
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                lessonList = new JArray();
                // labelMyRes gets the _1 image and the other four source labels the _2 image,
                // matching lessonFlag being set to "my" below.
                labelMyRes.BackgroundImage = Properties.Resources.wdzy_1;
                labelScRes.BackgroundImage = Properties.Resources.jczy_2;
                lblAreaRes.BackgroundImage = Properties.Resources.qyzy_2;
                lblLocalRes.BackgroundImage = Properties.Resources.xbzy_2;
                lblClassRes.BackgroundImage = Properties.Resources.bjzy_2;
                loadingPanel.Visible = true;
                loadingPanel.BringToFront();
                panelList.Controls.Clear();
                panelIconList.Controls.Clear();
                lessonFlag = "my";
                loadList(lessonFlag);
                uploadType = "";
            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // panelIconList follows panel2's width, and each direct child whose exact type is
            // LessonGroup is widened to match. The exact type check leaves subclasses of
            // LessonGroup unchanged.
            panelIconList.Width = panel2.Width;
            foreach (Control co in panelIconList.Controls)
            {
                if (co.GetType() == typeof(LessonGroup))
                {
                    co.Width = panelIconList.Width;
                }
            }
        }

        private void pageEx1_Load(object sender, EventArgs e)
        {

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void InitTablePanel()
        {

        }

        private void pageEx1_LabelClick(object sender, EventArgs e)
        {
            // The current page is rebuilt for lessonFlag using the builder for bbtConfig.viewMode,
            // with pageEx1.pageNo passed to each. A viewMode other than "list" or "icon", or a
            // flag with no builder, leaves panelList empty.
            panelList.Controls.Clear();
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

        private void panelTop1_LabelClick(object sender, EventArgs e)
        {
            banbantong.tool.PanelTop pt = sender as banbantong.tool.PanelTop;
            // A click while a load is still running is ignored, because RunWorkerAsync throws
            // InvalidOperationException while backgroundWorker1 is busy. The icon list is reset
            // before the reload.
            if (backgroundWorker1.IsBusy) return;
            Icon_LessonList = new JArray();
            // The current lessonFlag is passed as the worker's argument. The five checks test
            // exclusive values, so at most one load starts, and any other flag starts none.
            if (lessonFlag.Equals("teach"))
            {
                backgroundWorker1.RunWorkerAsync("teach");
            }
            if (lessonFlag.Equals("my"))
            {
                backgroundWorker1.RunWorkerAsync("my");
            }
            if (lessonFlag.Equals("quyu"))
            {
                backgroundWorker1.RunWorkerAsync("quyu");
            }
            if (lessonFlag.Equals("xiaoben"))
            {
                backgroundWorker1.RunWorkerAsync("xiaoben");
            }
            if (lessonFlag.Equals("class"))
            {
                backgroundWorker1.RunWorkerAsync("class");
            }


        }
    }
}
