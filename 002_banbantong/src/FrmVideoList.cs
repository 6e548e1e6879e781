/*
 * Shows the files the video service reports as not yet uploaded, lets the user play one, and
 * downloads one to a local folder while a progress dialog is shown. Opening or refreshing the form
 * first pings the configured address. If it answers, a separate thread fetches the list into
 * MyLpList and marshals loadClassList back to the panel's thread, which builds one LessonRow per
 * entry and keeps that entry's JObject in the row's Tag. Row events go to the select, play and
 * download handlers, and these first check single login and stop if it reports true. A download
 * runs on downWorker, which streams to disk, reports progress to FrmDownProgress and passes a
 * ResInfo to the completion handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using banbantong.tool;
using banbantong.Utils;
using System.Web;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using banbantong.resList;
using banbantong.VoidePlayRecording;
using banbantong.Settings;

namespace banbantong
{
    public partial class FrmVideoList :  Form
    {
        /// <summary>
        /// Screen position of the cursor when a drag of the title bar or its label began.
        /// </summary>
        Point m_MousePoint;
        /// <summary>
        /// Form location when the drag began; each mouse move offsets this copy by how far the
        /// cursor has travelled.
        /// </summary>
        Point m_LastPoint;
        /// <summary>
        /// File list as returned by the service. It is written on bindGridThread and read by
        /// loadClassList, and null means the fetch threw.
        /// </summary>
        JArray MyLpList = new JArray();
        /// <summary>
        /// Folder chosen in the last download dialog, so the next dialog opens there instead of in
        /// getUserFolder's folder.
        /// </summary>
        string defaultfilePath = "";
        string lessonFlag = "";
        /// <summary>
        /// Overlay shown over the form while a delete runs; labelDelClick replaces it with a new
        /// instance each time.
        /// </summary>
        OpaqueCommand cmd = new OpaqueCommand();
        #region 加载显示资源列表
        /// <summary>
        /// Lets the loader thread run loadClassList on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void BindDataGridDelegate();
        BindDataGridDelegate bindDataGridDelegate;
        /// <summary>
        /// Started by Get_VideoData. Each refresh starts a new thread and overwrites this
        /// reference.
        /// </summary>
        Thread bindGridThread;
        /// <summary>
        /// Loading window shown while the list is fetched. loadClassList closes it, and the close
        /// button closes it if it is still open.
        /// </summary>
        FrmProgressBar progressForm;
        /// <summary>
        /// Download progress dialog. The worker's progress and completion handlers write to it and
        /// dispose it, so it must be assigned before those events are handled.
        /// </summary>
        FrmDownProgress fpb;
        #endregion
        public FrmVideoList()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false; 
            // Binding the delegate here means every later Invoke rebuilds the rows from whatever
            // MyLpList holds at that moment.
            bindDataGridDelegate = new BindDataGridDelegate(loadClassList);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The loading window is a separate modeless form, so closing this form alone would
            // leave it open.
            if (progressForm != null && !progressForm.IsDisposed)
            {
                progressForm.Close();
            }
            this.Close();
        }

        private void FrmNetSetting_Load(object sender, EventArgs e)
        {
            // The list is fetched as soon as the form loads; the refresh button takes the same
            // path.
            this.Get_VideoData();
        }

        private void Get_VideoData()
        {
            try
            {
               
                    // A failed ping skips the fetch entirely and closes the form, so the list is
                    // only requested when the address answers.
                    if (VideoConfig.PingIp(bbtConfig.vedioIp.Trim()))
                    {
                        #region
                        // A new loading window is made on every call, and loadClassList later
                        // closes whichever instance this field points to.
                        progressForm = new FrmProgressBar();
                        progressForm.progressText = "正在加载数据，请稍候...";
                        progressForm.Show();
                        //使用委托异步加载数据
                        bindGridThread = new Thread(InvokeBindDataGrid);
                        bindGridThread.Start();
                        #endregion
                    }
                    else 
                    {
                        //网站连接不上提醒消失时间
                        FrmOkTip netTimeTip = new FrmOkTip();
                        // Sets how long the tip stays visible before it goes away.
                        netTimeTip.showTime = 15;
                        netTimeTip.label1.Text = "无法连接到一体机，请检查网络连接和一体机连接地址设置！";
                        netTimeTip.Show();

                        // The tip is its own form, so it stays on screen after this form closes.
                        this.Close();
                    }
               
            }
            catch (Exception ex)
            {
                // Errors go to a log named for the current day, formatted yyyy-MM-dd, and nothing
                // is shown to the user.
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(ex);
            }
        }
        #region 加载资源列表
        private void InvokeBindDataGrid()
        {
            // The list is fetched on this thread. Invoke then runs loadClassList on the thread
            // that owns panelYesList, and this thread waits until it returns.
            try
            {
                VideoInterface viInter = DataAccess.CreateVidelClass();
                // Runs off the UI thread, so a slow service does not freeze the form while the
                // loading window is shown.
                MyLpList = viInter.GetFileList();
            }
            catch (Exception ex)
            {
                // Setting null on failure makes loadClassList show the "no data" tip instead of an
                // empty or stale list.
                MyLpList = null;
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(ex);
            }
            try
            {
                // If this form has already been closed, Invoke throws, and the catch below only
                // logs it.
                this.panelYesList.Invoke(bindDataGridDelegate);
            }
            catch (Exception ex)
            {
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(ex);
            }
        }
        #endregion

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // This raises the form's own MouseDown event; moving the form depends on the two
            // points stored next.
            base.OnMouseDown(e);
            m_LastPoint = this.Location;
            // e.Location is relative to the title bar panel but is mapped with the form's
            // PointToScreen. Because move does the same mapping, the offset from one to the other
            // is still correct.
            m_MousePoint = this.PointToScreen(e.Location);
        }

        private void panelTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Point pt = this.PointToScreen(e.Location);
                Point p = m_LastPoint;
                // Worked example: the form is at (100,100) and the press is at screen (150,110).
                // When the cursor reaches (170,130), the offset is (20,20) and the form moves to
                // (120,120).
                p.Offset(pt.X - m_MousePoint.X, pt.Y - m_MousePoint.Y);
                this.Location = p;
            }
        }

        /// <summary>
        /// Same drag logic as the title bar, so dragging on the caption label also moves the
        /// borderless form.
        /// </summary>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_LastPoint = this.Location;
            m_MousePoint = this.PointToScreen(e.Location);
        }

        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Point pt = this.PointToScreen(e.Location);
                Point p = m_LastPoint;
                p.Offset(pt.X - m_MousePoint.X, pt.Y - m_MousePoint.Y);
                this.Location = p;
            }
        }

        /// <summary>
        /// The form has no border (FormBorderStyle.None), so a one-pixel dim gray frame is drawn
        /// around the client area on every paint.
        /// </summary>
        private void FrmNetSetting_Paint(object sender, PaintEventArgs e)
        {
            //窗体边框线
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
            Color.DimGray, 1, ButtonBorderStyle.Solid,
            Color.DimGray, 1, ButtonBorderStyle.Solid,
            Color.DimGray, 1, ButtonBorderStyle.Solid,
            Color.DimGray, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 加载资源列表
        /// </summary>
        private void loadClassList() 
        {
            try
            {
                #region
                // lessonRowX never changes, so rows stack vertically from the panel's top-left
                // corner.
                int lessonRowX = 0, lessonRowY = 0;
                // Clearing first makes a refresh replace the rows instead of adding duplicates.
                this.panelYesList.Controls.Clear();
                // Runs on the UI thread through Invoke, so the loading window is closed on the
                // thread that owns it.
                progressForm.Close();
                if (MyLpList == null)
                {
                    //访问服务结束提醒消失时间
                    FrmOkTip netTimeTip = new FrmOkTip();
                    netTimeTip.showTime = 15;
                    netTimeTip.label1.Text = "没有获取到资料";
                    netTimeTip.Show();
                    return;
                }
                foreach (JObject jo in MyLpList)
                {
                    // Only entries whose uploaded flag is "N" get a row; the others are skipped
                    // without taking space.
                    if(jo["uploaded"].ToString().Trim() =="N")
                    {
                        //创建课时行对象
                        LessonRow lessonrow = new LessonRow();
                        lessonrow.fileSize = "大小:" + jo["size"].ToString();
                        lessonrow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                        // Each row is the panel's full width and 40 pixels high, matching the
                        // 40-pixel step below; the anchor stretches it when the panel is resized.
                        lessonrow.Size = new Size(panelYesList.Width, 40);
                        lessonrow.Location = new Point(lessonRowX, lessonRowY);
                        lessonrow.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                        // The row's DownClick plays the file and DownLoadClick saves it locally;
                        // LabelClick only selects the row.
                        lessonrow.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                        lessonrow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                        // The row keeps its JSON entry, which the handlers read back, and the Tag
                        // is also how the selected row is told apart from the others.
                        lessonrow.Tag = jo;
                        // This takes the text after the last dot, so "lesson.mp4" gives "mp4". A
                        // name without a dot gives an empty type.
                        string[] fileParts = jo["file"].ToString().Split('.');
                        lessonrow.lessonImageLocation = fileParts.Length > 1 ? fileParts[fileParts.Length - 1].Trim() : "";
                        lessonrow.lessonId = jo["ugid"].ToString().Trim();
                        // The display name comes URL-encoded from the service and is decoded
                        // before it is shown.
                        lessonrow.lessonName = HttpUtility.UrlDecode(jo["filename"].ToString().Trim());
                        this.panelYesList.Controls.Add(lessonrow);
                        lessonRowY += 40;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(ex);
            }
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelClick(object sender, EventArgs e)
        {
            // Single login is checked again on each click; when it is set, the main form shows its
            // message and the click does nothing else.
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
                return;
            }
            //更改背景色，显示操作菜单
            LessonRow clickLessonRow = sender as LessonRow;
            // The clicked row is highlighted and shows its play and download buttons; the loop
            // then clears the highlight and hides the buttons on every other row.
            clickLessonRow.lessonBackColor = System.Drawing.Color.FromArgb(157, 203, 246);
            clickLessonRow.downVisible = true;
            clickLessonRow.downLoadVisible = true;
            clickLessonRow.addVisible = false;
            clickLessonRow.shareVisible = false;
            string accountType = LoginInfo.userInfo["accountType"].ToString();
            foreach (Control control in this.panelYesList.Controls)
            {
                if (control.GetType() == typeof(LessonRow))
                {
                    LessonRow less = control as LessonRow;
                    // Rows are matched by their Tag object, so only the clicked row keeps its
                    // state.
                    if (!clickLessonRow.Tag.Equals(control.Tag))
                    {
                        less.lessonBackColor = Color.Transparent;
                        less.downVisible = false;
                        less.delVisible = false;
                        less.downLoadVisible = false;
                        less.shareVisible = false;
                        less.addVisible = false;
                    }
                }
            }
        }



        #region 分享
        private void ShareClick(object sender, EventArgs e)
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
            FrmShareRes frmShareRes = new FrmShareRes();
            LessonRow clickLessonRow = sender as LessonRow;
            // Sharing is refused while the row's progress bar is visible.
            if (clickLessonRow.progressVisible)
            {
                FrmOkTip lessonTip = new FrmOkTip();
                lessonTip.label1.Text = "文件正在上传，请稍后再试";
                lessonTip.Show();
                return ;
            }
            JObject jobj = (JObject)clickLessonRow.Tag;
            ResInfo resInfo = new ResInfo();
            // The share form is given only the entry's ResId value as the file key.
            resInfo.fileKey = jobj["ResId"].ToString();
            frmShareRes.resInfo = resInfo;
            frmShareRes.ShowDialog();
            if (frmShareRes.DialogResult == DialogResult.OK)
            {
                FrmOkTip lessonTip = new FrmOkTip();
                lessonTip.label1.Text = "分享成功";
                lessonTip.Show();
            }
        }
        #endregion
        /// <summary>
        /// 实现播放的功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelDoubleClick(object sender, EventArgs e)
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
            LessonRow clickLessonRow = sender as LessonRow;
            clickLessonRow.lessonBackColor = System.Drawing.Color.FromArgb(157, 203, 246); 
            JObject jobj = clickLessonRow.Tag as JObject;
            // An RTSP address takes priority; the plain path is used only when rtsppath is missing
            // or blank.
            if (jobj["rtsppath"] != null && jobj["rtsppath"].ToString().Trim() != "")
                {
                   FrmRtspPlayer player = new FrmRtspPlayer(jobj["rtsppath"].ToString().Trim());
                   // Both players are opened modally, so this form waits until playback is closed.
                   player.ShowDialog();
                }
                else if (jobj["path"] != null && jobj["path"].ToString().Trim() != "")
                {
                    FrmPlayer player = new FrmPlayer(jobj["path"].ToString());
                    player.ShowDialog();
                }
                else
                {
                    MessageBox.Show("路径为空，不能播放！");
                }
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddClick(object sender, EventArgs e)
        {
            LessonRow clickLessonRow = sender as LessonRow;
            JObject jobj = (JObject)clickLessonRow.Tag;
        }
        #region 删除按钮点击
        private void labelDelClick(object sender, EventArgs e)
        {
            LessonRow clickLessonRow = sender as LessonRow;
            // The upload check runs before the login check here, the reverse of the other
            // handlers.
            if (clickLessonRow.progressVisible)
            {
                FrmOkTip lessonTip = new FrmOkTip();
                lessonTip.label1.Text = "文件正在上传，请稍后再试";
                lessonTip.Show();
                return;
            }
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
                return;
            }
            DialogResult res = MessageBox.Show("确定要删除吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only the No button cancels; the dialog has just Yes and No.
            if (res == DialogResult.No) return;
            JObject jobj = (JObject)clickLessonRow.Tag;
            cmd = new OpaqueCommand();
            cmd.ShowOpaqueLayer(this, 125, true, "删除中,请稍候...");
            cmd.isShow = true;
            ResInfo resInfo = new ResInfo();
            string fileKey = jobj["ugid"].ToString();
            string resourceType = "";
            resInfo.fileKey = fileKey;
            resInfo.resourceType = resourceType;
        }
        #endregion
        #region 下载到本地
        private void labelDownLoadClick(object sender, EventArgs e)
        {
            LessonRow clickLessonRow = sender as LessonRow;
            BBTPublic.SingleLogin = new BBTSingleLogin().singleGet();
            if (BBTPublic.SingleLogin)
            {
                if (BBTPublic.bbtMainForm != null)
                {
                    BBTPublic.bbtMainForm.showMessage();
                }
                return;
            }
            #region 选择路径
            FolderBrowserDialog frm = new FolderBrowserDialog();
            // The first download of a session starts in getUserFolder's folder, and later
            // downloads start in the last chosen folder.
            if (defaultfilePath != "")
            {
                frm.SelectedPath = defaultfilePath;
            }
            else
            {
                frm.SelectedPath = getUserFolder();
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                defaultfilePath = frm.SelectedPath;
                string fileName = frm.SelectedPath;
                //更改背景色，显示操作菜单
                clickLessonRow.lessonBackColor = System.Drawing.Color.FromArgb(157, 203, 246);
                #region
                foreach (Control control in this.panelYesList.Controls)
                {
                    if (control.GetType() == typeof(LessonRow))
                    {
                        LessonRow less = control as LessonRow;
                        // Only the background is reset here; unlike labelClick, the other rows'
                        // buttons keep their visibility.
                        if (!clickLessonRow.Tag.Equals(control.Tag))
                        {
                            less.lessonBackColor = Color.Transparent;
                        }
                    }
                }
                #endregion
                JObject jobj = (JObject)clickLessonRow.Tag;
                ResInfo resInfo = new ResInfo();
                // The local name is built from the current time and not from the service entry;
                // for example, 14:03:07 gives "140307.mp4". Two downloads in the same second get
                // the same name, and the overwrite prompt below catches that.
                var dt = (DateTime.Now.ToString("HHmmss"));
                string fileKey = dt + ".mp4";
                string fn = frm.SelectedPath + "\\" + fileKey;
                FileInfo file = new FileInfo(fn);
                if (file.Exists)
                {
                    DialogResult boxResult;
                    // OK lets FileMode.Create in the worker overwrite the file; Cancel stops
                    // before any request is made.
                    boxResult = MessageBox.Show("此位置已经包含同名文件,是否要覆盖？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (boxResult == DialogResult.Cancel)
                    {
                        return ;
                    }
                }
                resInfo.fileName = jobj["filename"].ToString();
                resInfo.localPath = fn;
                resInfo.fileUrl = jobj["path"].ToString();
                // Takes the text between the first and second dot of the stored file name.
                resInfo.fileExt = jobj["file"].ToString().Split('.')[1].ToString().Trim();
                resInfo.fileKey = jobj["ugid"].ToString();
                #region 使用异步处理下载任务
                string DownloadUrl = jobj["path"].ToString();
                HttpDownLoader httpDown = new HttpDownLoader();
                Dictionary<string, object> downParams = new Dictionary<string, object>();
                downParams.Add("DownloadUrl", DownloadUrl);
                downParams.Add("LocalPath", fn);
                downParams.Add("resInfo", resInfo);
                // The service's size text is passed along; the worker parses it to get the total
                // used for the percentage.
                downParams.Add("size", jobj["size"].ToString());
                downParams.Add("fpb", fpb);
                // The worker is started before the dialog exists. Its progress events are posted
                // to the UI thread and handled only once ShowDialog below starts its message loop,
                // and by then fpb points to the new dialog.
                downWorker.RunWorkerAsync(downParams);
                #endregion
                fpb = new FrmDownProgress();
                // The dialog is given the worker, and the worker must not be busy when this
                // handler runs again, because RunWorkerAsync throws while it is still running.
                fpb.worker = downWorker;
                fpb.progressText = "正在下载资源,请稍候...";
                // Blocks this handler until the completion handler disposes the dialog.
                DialogResult res = fpb.ShowDialog();
            }
            #endregion
        }
        private string getUserFolder()
        {
            try
            {
                int i = Environment.SystemDirectory.Length;
                // Keeps the drive root of the system folder; for example, C:\Windows\system32
                // gives C:\, so the folder returned is C:\SYRONO\.
                string SystemDirectory = Environment.SystemDirectory.Substring(0, 3);
                string FileDirectory = SystemDirectory + "SYRONO" + "\\";
                DirectoryInfo DirInfo = new DirectoryInfo(FileDirectory);
                if (!DirInfo.Exists)
                {
                    DirInfo.Create();
                }
                return FileDirectory;
            }
            catch (Exception ex)
            {
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(ex);
                // On failure the dialog's start path is set to an empty string.
                return "";
            }
        }
        #region 文件下载事件处理程序
        private void downWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the dictionary built in labelDownLoadClick; its keys must match the
            // names read here.
            Dictionary<string, Object> disc = (Dictionary<string, Object>)e.Argument;
            ResInfo resInfo = disc["resInfo"] as ResInfo;
            try
            {
                string error_mess = "";
                HttpWebResponse response = null;
                Stream responseStream = null;
                Stream stream = null;
                try
                {
                    Uri httpURL = new Uri(disc["DownloadUrl"].ToString());
                    HttpWebRequest http = (HttpWebRequest)WebRequest.Create(httpURL);
                    http.Method = "GET";
                    http.Timeout = 30 * 1000;//设置超时时间
                    http.ContentType = "application/x-www-form-urlencoded";
                    //获取服务端返回的响应 
                    response = (HttpWebResponse)http.GetResponse();
                    responseStream = response.GetResponseStream();
                    // FileMode.Create truncates an existing file, and that is why the user was
                    // asked before overwriting.
                    stream = new FileStream(disc["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
                    long totalBytes = response.ContentLength;
                    // The expected total comes from the service's size text and not from
                    // ContentLength; if that text cannot be parsed, it is 0 and the progress bar
                    // stays at 0.
                    double fileTotalSize =FmtFileSize(disc["size"].ToString().Trim());
                    double totalDownloadedByte = 0.00;
                    int osize = 0;
                    string setSizeStr = disc["size"].ToString();
                    string totalSize = "已下载:0/" + setSizeStr;
                    downWorker.ReportProgress(0, "已下载:0/" + setSizeStr);
                    int setProgress = 0;
                    // The file is copied in 1 KB chunks, with a progress report after each chunk.
                    byte[] buffer = new byte[1024];
                    while ((osize = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Cancellation is checked only after a read returns data. The streams are
                        // closed and the partial file is deleted, and e.Result is left unset
                        // because the completion handler skips it when Cancelled is true.
                        if (downWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            responseStream.Close();
                            response.Close();
                            stream.Close();
                            try
                            {
                                FileInfo fi = new FileInfo(disc["LocalPath"].ToString());
                                if (fi.Exists)
                                {
                                    fi.Delete();
                                }
                            }
                            catch (Exception fdeEx)
                            {
                                ErrorLog.LogText logTextFile = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                logTextFile.LogWriter(fdeEx.Message + "\r\n" + fdeEx.StackTrace, true);
                                error_mess = fdeEx.Message;
                                resInfo.IsDownload = false;
                                resInfo.errorMsg = fdeEx.Message;//下载任务按钮恢复为可用
                            }
                            return;
                        }
                        totalDownloadedByte += osize;
                        stream.Write(buffer, 0, osize);
                        // Worked example: size "100.0M" parses to 104857600 bytes, so after
                        // 52428800 bytes the bar shows 50. The value is capped at 100 in case the
                        // server sends more than the stated size.
                        setProgress = fileTotalSize > 0 ? (int)Math.Min(totalDownloadedByte / fileTotalSize * 100, 100) : 0;
                        // The downloaded count is shown with units, next to the service's own size
                        // text, for example "1.5MB/100.0M".
                        totalSize = FmtFileSize(totalDownloadedByte) + "/" + setSizeStr;
                        downWorker.ReportProgress((int)setProgress, totalSize);
                    }
                    responseStream.Close();
                    response.Close();
                    stream.Close();
                    // Reached only when the stream ends without cancelling; the completion handler
                    // uses this flag to choose between offering to open the file and showing the
                    // error.
                    resInfo.IsDownload = true;
                }
                catch (Exception exFile)
                {
                    // Any of the three may still be null, depending on which step threw.
                    if (responseStream != null) responseStream.Close();
                    if (response != null) response.Close();
                    if (stream != null) stream.Close();
                    ErrorLog.LogText logTextFile = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    logTextFile.ErrWriter(exFile);
                    error_mess = exFile.Message;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = exFile.Message;//下载任务按钮恢复为可用
                }
                // The result is always the same ResInfo, with IsDownload and errorMsg telling the
                // completion handler what happened.
                e.Result = resInfo;
            }
            catch (Exception exDo)
            {
                ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.ErrWriter(exDo);
                resInfo.IsDownload = false;
                resInfo.errorMsg = exDo.Message;//下载任务按钮恢复为可用
                e.Result = resInfo;
            }
        }
        private string FmtFileSize(double size)
        {
            string[] units = new String[] { "B", "KB", "MB", "GB", "TB", "PB" };
            double mod = 1024.0;
            int i = 0;
            // Divides by 1024 until the value is under 1024 and picks the matching unit; for
            // example, 1536 gives "1.5KB" and 0 gives "0B".
            while (size >= mod)
            {
                size /= mod; i++;
            }
            return Math.Round(size, 2) + units[i];
        }
        //下载用
        private double FmtFileSize(string strsize)
        {
            double sizeD = 0;//大小
            string sizetype = "";//大小的类型
            //解析字符串
            Regex FileSizeation = new Regex(@"^(-?\d+\.\d+)([a-zA-Z])");
            Match FileSizeMch = FileSizeation.Match(strsize.ToString().Trim());
            if (FileSizeMch.Success)
            {
                sizeD = Convert.ToDouble(FileSizeMch.Groups[1].Value.ToString());
                sizetype = FileSizeMch.Groups[2].Value.ToString();
            }
            else
            {
                return 0;
            }
            //计算总大小
            switch (sizetype)
            {
                case "B":
                    // Each unit multiplies by a power of 1024; for example, 12.5 with "M" gives
                    // 13107200 bytes. An unknown letter leaves the number unchanged.
                    sizeD *= Math.Pow(1024, 0);
                    break;
                case "K":
                case "KB":
                    sizeD *= Math.Pow(1024, 1);
                    break;
                case "M":
                case "MB":
                    sizeD *= Math.Pow(1024, 2);
                    break;
                case "G":
                case "GB":
                    sizeD *= Math.Pow(1024, 3);
                    break;
                case "T":
                case "TB":
                    sizeD *= Math.Pow(1024, 4);
                    break;
                case "P":
                case "PB":
                    sizeD *= Math.Pow(1024, 5);
                    break;
                default:
                    break;
            }
            return Convert.ToDouble(Math.Round(sizeD, 2));
        }
        private void downWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancel the dialog is only disposed, and e.Result is not read.
            if (!e.Cancelled)
            {
                // Disposing the dialog ends its ShowDialog, which lets labelDownLoadClick return.
                fpb.Dispose();
                ResInfo resInfo = e.Result as ResInfo;
                if (resInfo.IsDownload)
                {
                    DialogResult result = MessageBox.Show("下载完成,立即打开该文件?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Declining only skips opening the file; the file stays in the chosen folder.
                    if (DialogResult.Yes != result) return;
                    BBTPublic.openFile(resInfo.localPath);
                }
                else
                {
                    FrmOkTip lessonTip = new FrmOkTip();
                    // Shows the message of the exception that stopped the download.
                    lessonTip.label1.Text = resInfo.errorMsg;
                    lessonTip.Show();
                }

            }
            else
            {
                fpb.Dispose();
            }
        }

        private void downWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, because BackgroundWorker posts progress to the thread that
            // started it.
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%  " + e.UserState;
        }
        #endregion
        #endregion

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Refresh goes through the same ping check, so a failed ping here also closes the
            // form.
            this.Get_VideoData();
        }
    }
}
