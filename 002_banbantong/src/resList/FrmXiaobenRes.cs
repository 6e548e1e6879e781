/*
 * Lists a school's resources for the current course in a grid, then opens an entry locally
 * (downloading it first when needed) or adds it to the user's own resources on the server. Loading
 * runs on loadDataWorker: it posts a query built from LoginInfo and findResName, and fills the
 * bound dataTable through Invoke. It reports progress to the parent form held in pForm, which must
 * be set before Load runs. Downloads run on worker while a modal FrmDownProgress held in fpb shows
 * progress; on success the file is recorded through UserResDAL and opened. Scrolling is driven by
 * vScrollBar1 and the mouse wheel instead of the grid's own scroll bars.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using banbantong.Utils;
using System.IO;
using ErrorLog;
using banbantong.tool;
using banbantong;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using banbantong.DAL;

namespace banbantong.resList
{
    /// <summary>
    ///校本资源
    /// </summary>
    public partial class FrmXiaobenRes : Form
    {
        /// <summary>
        /// Current download dialog, replaced at each download; worker_ProgressChanged writes into
        /// it and worker_RunWorkerCompleted closes it.
        /// </summary>
        private FrmDownProgress fpb;

        /// <summary>
        /// Parent form whose labelResCount, progressBar1 and redTip1 this form updates; Load and
        /// every search handler dereference it, so it must be assigned before the form is shown.
        /// </summary>
        private FrmResourceLib _pForm;
        public FrmResourceLib pForm
        {
            get { return _pForm; }
            set { _pForm = value; }
        }
        /// <summary>
        /// Backing table for dataGridView1; grid columns bind to it by DataPropertyName, and it is
        /// filled only through loadDataWorker_DoWork.
        /// </summary>
        DataTable dataTable = new DataTable();
        /// <summary>
        /// Holds the Result array of the most recent successful load.
        /// </summary>
        private JArray resList = new JArray();
        //查询的资源名称
        private string findResName = "";

        /// <summary>
        /// InitDataGrid must follow InitializeComponent, because it binds dataTable to
        /// dataGridView1, which only exists after the designer code runs.
        /// </summary>
        public FrmXiaobenRes()
        {
            InitializeComponent();
            InitDataGrid();
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitDataGrid()
        {
            // Column names must match the grid columns' DataPropertyName values (resName, resId,
            // resType, resSize and so on) so each grid column shows its field; resClass is
            // declared but never filled by the loader, so it stays DBNull.
            DataColumn c1 = new DataColumn("resName");
            DataColumn c2 = new DataColumn("resId");
            DataColumn c3 = new DataColumn("resAuthor");
            DataColumn c4 = new DataColumn("resType");
            DataColumn c5 = new DataColumn("resSize");
            DataColumn c6 = new DataColumn("resClass");
            DataColumn c7 = new DataColumn("fileUrl");
            DataColumn c8 = new DataColumn("iconUrl");
            dataTable.Columns.Add(c1);
            dataTable.Columns.Add(c2);
            dataTable.Columns.Add(c3);
            dataTable.Columns.Add(c4);
            dataTable.Columns.Add(c5);
            dataTable.Columns.Add(c6);
            dataTable.Columns.Add(c7);
            dataTable.Columns.Add(c8);
            dataGridView1.DataSource = dataTable;
        }

        /// <summary>
        /// 根据资源名称查询资源
        /// </summary>
        /// <param name="resName"></param>
        private void loadList(string resName)
        {
        }

         /// <summary>
         /// Runs on a background thread. e.Argument is the dictionary built in the click handlers,
         /// with DownloadUrl, LocalPath and resInfo entries; the result is the same ResInfo with
         /// IsDownload and errorMsg set.
         /// </summary>
         private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Dictionary<string, object> dic = (Dictionary<string,object>)e.Argument;
            ResInfo resInfo = dic["resInfo"] as ResInfo;
            
            try
            {

                FileStream so = null;
                try
                {
                    // The 30-second Timeout limits how long GetResponse waits for the server.
                    Uri uri = new Uri(dic["DownloadUrl"].ToString());
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(uri);
                    Myrq.Method = "GET";
                    Myrq.Timeout = 30000;
                    Myrq.ContentType = "application/x-www-form-urlencoded";
                    HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                    Stream st = myrp.GetResponseStream();
                    // FileMode.Create replaces any existing file at LocalPath, so a file left by
                    // an earlier download is overwritten.
                    so = new FileStream(dic["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
                    long totalDownloadedByte = myrp.ContentLength;
                    int by = 0;
                    double osize = 0;
                    double size = totalDownloadedByte;
                    string show = Utils.FileUtils.FmtFileSize(size);
                    worker.ReportProgress(0, "已下载:" +"0/"+ show);
                    int progress = 0;
                    // Copies the body in 1 KB chunks, reporting progress after every chunk so the
                    // dialog label shows bytes so far against the total.
                    byte[] by_StartWorker = new byte[1024];
                    while ((by = st.Read(by_StartWorker, 0, by_StartWorker.Length)) > 0)
                    {
                        // On cancel the streams are closed before the delete, since an open
                        // FileStream would keep the partial file locked. The method returns
                        // without setting e.Result, which is why worker_RunWorkerCompleted checks
                        // Cancelled before reading Result.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            st.Close();
                            myrp.Close();
                            so.Close();

                            try
                            {
                                FileInfo finfo = new FileInfo(dic["LocalPath"].ToString());
                                if (finfo.Exists)
                                {
                                    finfo.Delete();
                                }
                            }
                            catch (Exception err)
                            {
                                LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                logText.LogWriter(err.Message+"\r\n"+err.StackTrace, true);
                                resInfo.IsDownload = false;
                                resInfo.errorMsg = err.Message;
                            }
                            return;
                        }
                        osize += by;
                        so.Write(by_StartWorker, 0, by);
                        // Percentage of ContentLength received; for example, 512 KB of a 2 MB file
                        // gives 524288 / 2097152 * 100 = 25.
                        progress = (int)(osize / size * 100);
                        worker.ReportProgress(progress, "已下载:"+Utils.FileUtils.FmtFileSize(osize)+"/"+show);
                    }

                    // IsDownload becomes true only when the whole stream has been read without a
                    // cancel or an exception.
                    st.Close();
                    myrp.Close();
                    so.Close();
                    resInfo.IsDownload = true;
                }
                catch (Exception err)
                {
                    // If the local file was already opened when the failure happened, it is closed
                    // and deleted so no partial file remains to be mistaken for a complete one by
                    // the Exists check in the click handlers.
                    if (so != null)
                    {
                        so.Close();
                        try { File.Delete(dic["LocalPath"].ToString()); } catch (Exception) { }
                    }
                    LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    logText.LogWriter(err.Message + "\r\n" + err.StackTrace, true);
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = err.Message;
                }
                
                // Result is set both after success and after a handled failure, so the completion
                // handler always gets a ResInfo unless the download was cancelled.
                e.Result = resInfo;
                }
                catch (Exception er)
                {
                    // Catches anything that escapes the inner handler and still reports the
                    // failure through resInfo.
                    LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    logText.LogWriter(er.Message + "\r\n" + er.StackTrace, true);
                    resInfo.IsDownload = false;
                    e.Result = resInfo;
                    resInfo.errorMsg = er.Message;
                }
              
        }
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread via BackgroundWorker, so the dialog's controls can be written
            // directly.
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage+"%";
            fpb.labelInitInfo.Text = e.UserState as string;
        }

        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The dialog is closed first in every outcome, which ends the modal ShowDialog call
            // made in the click handler.
            fpb.Close();
            if (e.Cancelled == false)
            {
                ResInfo resInfo = e.Result as ResInfo;
                // Reaching this point requires the download to have finished; a failure shows
                // errorMsg in a tip window instead.
                if (resInfo.IsDownload)
                {
                    FileInfo f = new FileInfo(resInfo.localPath);
                    if (f.Exists)
                    {
                        // A record with the same fileKey means the resource is already tracked
                        // locally, so only its upload flag and write time are updated instead of
                        // adding a second row.
                        UserRes res = UserResDAL.get(resInfo.fileKey);

                        if (res != null)
                        {
                            // Single quotes in fileKey are doubled so the key stays inside the SQL
                            // string literal; a null key becomes an empty string.
                            string strSql = "UPDATE USER_RES_TABLE SET isUpload='0'," +
                                "LastWriteTime='" + f.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss") + "' where fileKey='" + (resInfo.fileKey ?? "").Replace("'", "''") + "'";
                            UserResDAL.ExecuteNonQuery(strSql);
                        }
                        else
                        {
                            // For a new record the size and write time come from the file just
                            // saved on disk, and the class is marked XB.
                            resInfo.fileSize = f.Length.ToString();
                            resInfo.LastWriteTime = f.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss");
                            resInfo.fileClass = "XB";
                            UserResDAL.Insert(new UserRes
                            {
                                userAccount = LoginInfo.userInfo["userAccount"].ToString(),
                                fileKey = resInfo.fileKey,
                                fileName = resInfo.fileName,
                                fileExt = resInfo.fileExt,
                                fileClass = resInfo.fileClass,
                                resType = resInfo.resourceType,
                                versionId = LoginInfo.CourseInfo["versionId"].ToString(),
                                gradeId = LoginInfo.CourseInfo["gradeId"].ToString(),
                                courseId = LoginInfo.CourseInfo["courseId"].ToString(),
                                parentId = resInfo.parentId,
                                lastWriteTime = resInfo.LastWriteTime,
                                isUpload = "0",
                                isModified = "0",
                                fileSize = resInfo.fileSize
                            });
                        }

                        // Opened only after the local record is written, and only when the
                        // downloaded file exists on disk.
                        openFile(resInfo.localPath);
                    }
                }
                else
                {
                    FrmOkTip log = new FrmOkTip();
                    log.label1.Text = resInfo.errorMsg;
                    log.Show();
                }
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // The comparison ignores case, matching how Windows compares paths.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 本地打开文件
        /// </summary>
        /// <param name="filePath"></param>
        private void openFile(string filePath)
        {
            try
            {
                // Starting a ProcessStartInfo built from only a path opens the file with the
                // program associated with its extension; failures are only logged.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filePath));
            }
            catch (Exception er)
            {
                LogText lt = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(er.Message, true);
                lt.LogWriter(er.StackTrace, true);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            // Column index 10 is colOpen in the designer's column order; e.RowIndex is -1 when the
            // header is clicked.
            if (colIndex == 10 && e.RowIndex != -1)//本地打开
            {
                try
                {
                    string resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                    string resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                    ResInfo resInfo = new ResInfo();

                    // Local name is the resource id plus the lower-cased extension; for example
                    // resId "123" with resType "PDF" gives "123.pdf" under users\<account>.
                    string uName = resId +"."+resType.ToLower();
                    string userDir = Application.StartupPath + @"\users\" + LoginInfo.userInfo["userAccount"].ToString();
                    string path = userDir + @"\" + uName;
                    // Ids that would place the file outside the user's folder are ignored with no
                    // message.
                    if (!IsInsideFolder(userDir, path))
                    {
                        return;
                    }
                    resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                    resInfo.localPath = path;
                    resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                    resInfo.fileExt = resType;
                    resInfo.fileKey = resId;
                    resInfo.parentId = BBTPublic.parentId;
                    // Rows filled by loadDataWorker_DoWork never set resClass, so this reads as an
                    // empty string.
                    resInfo.resourceType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();

                    // An existing local file is opened directly and is not downloaded again.
                    FileInfo finfo = new FileInfo(path);
                    if (finfo.Exists)
                    {
                        openFile(path);
                    }
                    else
                    {
                        string DownloadUrl = resInfo.fileUrl;
                        string LocalPath = path;//下载后存储的路径加文件名称
                        HttpDownLoader dp = new HttpDownLoader();

                        Dictionary<string, object> param = new Dictionary<string, object>();
                        param.Add("DownloadUrl", DownloadUrl);
                        param.Add("LocalPath", LocalPath);
                        param.Add("resInfo", resInfo);
                        param.Add("fpb", fpb);
                        // The worker starts before the dialog exists, and ShowDialog then blocks
                        // this handler until worker_RunWorkerCompleted closes the dialog.
                        worker.RunWorkerAsync(param);
                        fpb = new FrmDownProgress();
                        // The dialog gets a reference to the worker it displays.
                        fpb.worker = worker;
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                    }

                }
                catch (Exception er)
                {

                }
            }
            // Column index 11 is Column11, the add-to-my-resources image column.
            if (colIndex == 11 && e.RowIndex != -1)//加入我的资源
            {
                string resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                string fileClass = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();
                string fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString() + "." + dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString().ToLower();
                // When ResExist reports true, a tip window is shown with its default text and
                // nothing is posted.
                bool flag = EduResource.ResExist(resId);
                if (flag)
                {
                    FrmOkTip tip = new FrmOkTip();
                    tip.Show();
                    return;
                }
                string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ADD_MYRES_URL;
                ServerHelper sh = new ServerHelper();
                Json json = new Json();
                // Requests share one envelope: a time-based StreamingNo, a TimeStamp, the Params
                // object, AppId and Source.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json subJson = new Json();
                subJson.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
                subJson.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
                subJson.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
                subJson.Add("articleId", LoginInfo.CourseInfo["articleId"].ToString());
                subJson.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
                subJson.Add("resId", resId);

                // The four known class names map to flags 1 through 4; any other value, including
                // the empty resClass that loaded rows carry, falls to flag 1.
                if ("课件".Equals(fileClass))
                {
                    subJson.Add("flag", "1");
                }
                else if ("教案".Equals(fileClass))
                {
                    subJson.Add("flag", "2");
                }
                else if ("习题".Equals(fileClass))
                {
                    subJson.Add("flag", "3");
                }
                else if ("拓展".Equals(fileClass))
                {
                    subJson.Add("flag", "4");
                }
                else
                {
                    subJson.Add("flag", "1");
                }
                json.Add("Params", subJson);
                json.Add("AppId", BBTPublic.APPID_2);
                json.Add("Source", BBTPublic.APPID_Type);
                string ss = json.Value;
                string result = sh.PostData(url, json);
                // An empty reply or the reply "01" ends the handler without any message.
                if (string.IsNullOrEmpty(result))
                {
                    return;
                }
                if (result == "01")
                {
                    return;
                }

                JObject jo = JObject.Parse(result);
                string status = jo["Status"].ToString();
                JArray jData = new JArray();
                // Status "0" means success: the shared counter goes up, IsChanged is set, and the
                // parent's red badge shows the new count.
                if ("0".Equals(status.Trim()))
                {
                    BBTPublic.resCounter++;
                    BBTPublic.IsChanged = true;
                    this.pForm.redTip1.tipText = BBTPublic.resCounter.ToString();
                    this.pForm.redTip1.Visible = true;
                    this.pForm.redTip1.Refresh();
                    FrmOkTip log = new FrmOkTip();
                    log.label1.Text = "加入成功!";
                    log.Show();
                }
                else
                {
                    // Any other status shows the server's ResMsg text in the tip window.
                    FrmOkTip log = new FrmOkTip();
                    log.label1.Text = "对不起！加入失败,错误信息:" + jo["ResMsg"].ToString();
                    log.Show();
                }
            }
        }


        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The image column has no DataPropertyName, so its icon is chosen here from the row's
            // resType instead of the fixed image set in the designer.
            if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("resImage"))
            {
                string fileType = dataGridView1.Rows[e.RowIndex].Cells["resType"].Value.ToString();
                Image img = ImageUtils.GetImageByExt(fileType);
                e.Value = img;
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Clears the grid and shows the loading state on the parent form before the background
            // load refills it.
            dataTable.Clear();
            findResName = txtResName.Text.Trim();
            lblNoRess.Visible = false;
            this.pForm.labelResCount.Visible = true;
            this.pForm.progressBar1.Visible = true;
            this.pForm.labelResCount.Text = "正在加载数据";
            // If a load is already running, no second one starts; the running load keeps whatever
            // findResName it read when it built its request.
            if (!loadDataWorker.IsBusy)
            {
                loadDataWorker.RunWorkerAsync();
            }
        }

        private void FrmXiaobenRes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Enter before the text box does;
            // Enter starts a search only while the search box has focus.
            if (e.KeyCode == Keys.Enter)
            {
                if (txtResName.ContainsFocus)
                {
                    dataTable.Clear();
                    lblNoRess.Visible = false;
                    this.pForm.labelResCount.Visible = true;
                    this.pForm.progressBar1.Visible = true;
                    this.pForm.labelResCount.Text = "正在加载数据";
                    findResName = txtResName.Text.Trim();
                    
                    if (!loadDataWorker.IsBusy)
                    {
                        loadDataWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// The clear button resets the query to empty and reloads the full list.
        /// </summary>
        private void txtResName_ButtonClearClick(object sender, CancelEventArgs e)
        {

            dataTable.Clear();
            lblNoRess.Visible = false;
            this.pForm.labelResCount.Visible = true;
            this.pForm.progressBar1.Visible = true;
            this.pForm.labelResCount.Text = "正在加载数据";
            findResName = "";


            if (!loadDataWorker.IsBusy)
            {
                loadDataWorker.RunWorkerAsync();
            }
        }

        private void loadDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a background thread; findResName is read once here, when the request is
            // built.
            string url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_QUYU_RES_URL;
            ServerHelper sh = new ServerHelper();
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json subJson = new Json();
            subJson.Add("userId", LoginInfo.userInfo["userId"].ToString());
            subJson.Add("specialIds", "");
            subJson.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            subJson.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            subJson.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            // Asks for page 1 with a limit of 1000, so at most one page of results is shown.
            subJson.Add("limit", "1000");
            subJson.Add("pageNum", 1);
            subJson.Add("isCountSize", "1");
            subJson.Add("flag", "myschool");//市郊分区资源标识
            subJson.Add("resName", findResName);
            json.Add("Params", subJson);
            json.Add("AppId", BBTPublic.APPID_2);
            json.Add("Source", BBTPublic.APPID_Type);

            // Progress goes 20 after building the request, 60 after parsing the reply and 100 at
            // the end. The early returns below skip 100, and the completion handler then shows the
            // empty state.
            loadDataWorker.ReportProgress(20, "");

            string ss = json.Value;
            string result = sh.PostData(url, json);

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            if (result == "01")
            {
                return;
            }
            
            JObject jo = JObject.Parse(result);
            string status = jo["Status"].ToString();
            JArray jData = new JArray();

            loadDataWorker.ReportProgress(60, "");

            if ("0".Equals(status.Trim()))
            {
                // Each item of Result becomes one row; ResName, ResId, ExtName, ResSize, IconUrl
                // and FileUrl must all be present, or indexing them throws.
                resList = (JArray)jo["Result"];//ResList

                foreach (JObject tt in resList)
                {
                    DataRow dr = dataTable.NewRow();
                    dr["resName"] = tt["ResName"].ToString();
                    dr["resId"] = tt["ResId"].ToString();
                    dr["resType"] = tt["ExtName"].ToString();
                    // Inserts a space before the unit, for example "512KB" becomes "512 KB" and
                    // "300B" becomes "300 B". KB, MB and GB are tested before plain B because they
                    // also contain "B"; testing B first would turn "512KB" into "512K B".
                    if(tt["ResSize"].ToString().Contains("KB"))
                    {
                        dr["resSize"] = tt["ResSize"].ToString().ToString().Replace("KB", " KB");
                    }
                    else if (tt["ResSize"].ToString().Contains("MB"))
                    {
                        dr["resSize"] = tt["ResSize"].ToString().ToString().Replace("MB", " MB");
                    }
                    else if (tt["ResSize"].ToString().Contains("GB"))
                    {
                        dr["resSize"] = tt["ResSize"].ToString().ToString().Replace("GB", " GB");
                    }
                    else if (tt["ResSize"].ToString().Contains("B"))
                    {
                        dr["resSize"] = tt["ResSize"].ToString().ToString().Replace("B", " B");
                    }
                    else
                    {
                        dr["resSize"] = tt["ResSize"].ToString();
                    }
                    dr["iconUrl"] = tt["IconUrl"].ToString();
                    dr["fileUrl"] = tt["FileUrl"].ToString();
                    dr["resAuthor"] = "";
                    // NewRow is called on the worker thread, but the Add is marshalled to the UI
                    // thread because dataTable is bound to the grid.
                    this.Invoke((MethodInvoker)delegate { dataTable.Rows.Add(dr); });
                }
            }
            
            // The 100 report is reached only when the reply parsed, whether or not Status was "0".
            loadDataWorker.ReportProgress(100, "");
        }

        private void loadDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and drives the parent form's progress bar, not this form's.
            this.pForm.progressBar1.Value = e.ProgressPercentage;
        }

        private void loadDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Beyond 13 rows the custom scroll bar is shown, because the designer turns off the
            // grid's own scroll bars.
            if (dataGridView1.RowCount > 13)
            {
                vScrollBar1.Visible = true;
                // Each scroll unit is one pixel of row height. For example, with 40 rows, 9 fully
                // displayed and 30-pixel rows, Maximum = (40 - 9 + 3) * 30 = 1020, SmallChange is
                // 30 (one row) and LargeChange 90 (three rows).
                vScrollBar1.Maximum = (dataGridView1.RowCount - dataGridView1.DisplayedRowCount(false) + 3) * dataGridView1.RowTemplate.Height;
                vScrollBar1.Minimum = 0;
                vScrollBar1.SmallChange = dataGridView1.RowTemplate.Height;
                vScrollBar1.LargeChange = dataGridView1.RowTemplate.Height * 3;
            }
            else
            {
                vScrollBar1.Visible = false;
            }
            // An empty table shows the "no resources" label on top of the grid and clears the
            // parent's count text.
            if (dataTable.Rows.Count == 0)
            {
                this.pForm.labelResCount.Visible = true;
                this.pForm.labelResCount.Text = "";
                this.pForm.progressBar1.Visible = false;
                this.lblNoRess.Visible = true;
                this.lblNoRess.BringToFront();
            }
            else
            {
                this.pForm.labelResCount.Text = "共" + dataTable.Rows.Count + "个校本资源";
                this.pForm.progressBar1.Visible = false;
                lblNoRess.Visible = false;
            }
            dataGridView1.Refresh();
        }

        private void FrmXiaobenRes_Load(object sender, EventArgs e)
        {
            // Loads the full list as soon as the form opens, with findResName still empty.
            this.pForm.progressBar1.Visible = true;
            this.pForm.labelResCount.Text = "正在加载数据";
            loadDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 垂直滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Converts the scroll position in pixels back to a row index; for example NewValue 90
            // with 30-pixel rows shows row 3 first.
            dataGridView1.FirstDisplayedScrollingRowIndex = e.NewValue / dataGridView1.RowTemplate.Height;
            Application.DoEvents();
        }

        private void txtResName_TextChanged(object sender, EventArgs e)
        {
            // The clear button is visible only while there is text; emptying the box by any means
            // reloads the full list, just like the clear button.
            if (!string.IsNullOrEmpty(txtResName.Text))
            {
                txtResName.ButtonClear.Visible = true;
            }
            else
            {
                txtResName.ButtonClear.Visible = false;
                dataTable.Clear();
                lblNoRess.Visible = false;
                this.pForm.labelResCount.Visible = true;
                this.pForm.progressBar1.Visible = true;
                this.pForm.labelResCount.Text = "正在加载数据";
                findResName = "";
                if (!loadDataWorker.IsBusy)
                {
                    loadDataWorker.RunWorkerAsync();
                }
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A Delta of exactly 120 scrolls up; any other value scrolls down.
            if (e.Delta == 120)
            {
                // Steps up one row when possible, otherwise by one pixel; for example Value 15
                // with SmallChange 30 cannot step a row, so it becomes 14.
                if (vScrollBar1.Value - vScrollBar1.SmallChange >= 0)
                {
                    vScrollBar1.Value -= vScrollBar1.SmallChange;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
                else if ((vScrollBar1.Value - 1) > 0)
                {
                    vScrollBar1.Value -= 1;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
            }
            else
            {
                // Mirrors the upward case against Maximum: a full row step when it fits, else one
                // pixel, else no move.
                if (vScrollBar1.Value + vScrollBar1.SmallChange <= vScrollBar1.Maximum)
                {
                    vScrollBar1.Value += vScrollBar1.SmallChange;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
                else if ((vScrollBar1.Value + 1) <= vScrollBar1.Maximum)
                {
                    vScrollBar1.Value += 1;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            // Shows a hand cursor only over the two image action columns, 10 and 11, and not on
            // the header row.
            if ((colIndex == 11 || colIndex == 10) && e.RowIndex != -1)
            {
                dataGridView1.Cursor = Cursors.Hand;
            }else
            {
                dataGridView1.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 双击打开文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any cell outside the two action columns opens or downloads the row's
            // file by the same steps as the single-click open in dataGridView1_CellClick.
            if ((e.ColumnIndex == 10 || e.ColumnIndex == 11)==false && e.RowIndex != -1)//本地打开
            {
                try
                {
                    string resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                    string resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                    ResInfo resInfo = new ResInfo();
                    string uName = resId +"."+resType.ToLower();
                    string userDir = Application.StartupPath + @"\users\" + LoginInfo.userInfo["userAccount"].ToString();
                    string path = userDir + @"\" + uName;
                    if (!IsInsideFolder(userDir, path))
                    {
                        return;
                    }
                    resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                    resInfo.localPath = path;
                    resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                    resInfo.fileExt = resType;
                    resInfo.fileKey = resId;
                    resInfo.parentId = BBTPublic.parentId;
                    resInfo.resourceType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();

                    FileInfo finfo = new FileInfo(path);
                    if (finfo.Exists)
                    {
                        openFile(path);
                    }
                    else
                    {
                        string DownloadUrl = resInfo.fileUrl;
                        string LocalPath = path;//下载后存储的路径加文件名称
                        HttpDownLoader dp = new HttpDownLoader();

                        Dictionary<string,object> param = new Dictionary<string, object>();
                        param.Add("DownloadUrl",DownloadUrl);
                        param.Add("LocalPath",LocalPath);
                        param.Add("resInfo",resInfo);
                        param.Add("fpb",fpb);
                        // Same download start as the single-click path, except the new dialog is
                        // not given the worker.
                        worker.RunWorkerAsync(param);
                        fpb = new FrmDownProgress();
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                    }

                }
                catch (Exception er)
                {

                }
            }
        }
    }
}
