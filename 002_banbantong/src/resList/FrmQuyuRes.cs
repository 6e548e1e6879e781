/*
 * Lists regional resources for the logged-in user's current grade and course in a grid, and lets
 * the user open or download a resource or add it to their own resource list. A background worker
 * (loadDataWorker) posts a search request to the server and builds rows into a detached table off
 * the UI thread. Its completion handler then imports those rows into the bound table and updates
 * the parent form's count label, progress bar and a custom scroll bar. Clicking the open column,
 * or double-clicking elsewhere on a row, either opens a cached copy under the user's folder or
 * starts the second worker to download it behind a modal progress dialog; the download is then
 * recorded in the local resource table and opened. The add column posts the resource to the server
 * and bumps a shared counter shown on the parent's badge, and the parent must be assigned through
 * pForm before the form loads because loading and every search write to its controls.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using banbantong.Utils;
using ErrorLog;
namespace banbantong.resList
{
    /// <summary>
    /// Hosted inside the parent resource library form; the search box, query button and clear
    /// button all feed the same loadDataWorker, and each trigger returns early while it is busy so
    /// only one search runs at a time.
    /// </summary>
    public class FrmQuyuRes : Form
    {
        //加人全区资源进度窗体
        private banbantong.tool.FrmDownProgress fpb;

        /// <summary>
        /// Parent form behind pForm; it stays null until assigned, and the Load, search and add
        /// handlers all dereference it.
        /// </summary>
        private FrmResourceLib _pForm;

        private ButtonX buttonX2;
        private DataGridView dataGridView1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        /// <summary>
        /// Download worker; InitializeComponent enables progress reporting and cancellation, and
        /// RunWorkerAsync throws InvalidOperationException if it is called while a download is
        /// still running.
        /// </summary>
        private BackgroundWorker worker;
        private MaskedTextBoxAdv txtResName;
        private Label lblNoRess;
        /// <summary>
        /// Search worker; its DoWork only builds a detached table, and its completion handler is
        /// the one place where search rows reach dataTable.
        /// </summary>
        private BackgroundWorker loadDataWorker;
        /// <summary>
        /// Stands in for the grid's own scroll bars, which are set to None; its Value is in pixels,
        /// one row per RowTemplate.Height.
        /// </summary>
        private VScrollBar vScrollBar1;
        private DataGridViewImageColumn resImage;
        private DataGridViewTextBoxColumn resName;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn resType;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn resClass;
        private DataGridViewTextBoxColumn ResId;
        private DataGridViewTextBoxColumn fileUrl;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewImageColumn colOpen;
        private DataGridViewImageColumn Column11;

        public FrmResourceLib pForm
        {
            get { return _pForm; }
            set { _pForm = value; }
        }

        //界面上显示的资源列表
        private DataTable dataTable = new DataTable();
        //查询到的资源
        JArray resList = new JArray();
        /// <summary>
        /// Search text captured on the UI thread before each loadDataWorker run, so DoWork reads a
        /// settled string instead of touching the text box; it is set to empty on load, on clear
        /// and when the box is emptied.
        /// </summary>
        private string findResName = "";

        private System.ComponentModel.IContainer components = null;

        public FrmQuyuRes()
        {
            // InitDataTable binds dataGridView1, so it must run after InitializeComponent has
            // created the grid.
            InitializeComponent();
            InitDataTable();
        }
       
     
        /// <summary>
        /// 载入列表
        /// </summary>
        /// <param name="resName"></param>
        private void loadList(string resName)
        {
           
           
        }
     

        /// <summary>
        /// Column indexes follow the order of Columns.AddRange in InitializeComponent: 10 is
        /// colOpen and 11 is Column11, counted in collection order so user reordering of columns
        /// does not change them, and RowIndex -1 is the header row. Cell values are read by grid
        /// column Name (ResId, resType, resName, fileUrl, resClass) from the current row.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int clicColumn = e.ColumnIndex;
            //本地打开资源
            if (clicColumn == 10 && e.RowIndex != -1)
            {
                try
                {
                    // A failure while reading cells, building the path or starting the worker is
                    // caught below and is not reported to the user.
                    String resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                    String resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                    ResInfo resInfo = new ResInfo();
                    String fileName = (resId + "." + resType.ToLower());
                    String localPath = Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"].ToString() + "\\" + fileName;
                    resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                    resInfo.localPath = localPath;
                    resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                    resInfo.fileExt = resType;
                    resInfo.fileKey = resId;                    
                    resInfo.parentId = BBTPublic.parentId;
                    resInfo.resourceType =dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();
                    // A file at that path is taken as a complete earlier download and opened
                    // directly; the worker deletes partial files on failure or cancel so this
                    // check does not find them.
                    FileInfo file = new FileInfo(localPath);
                    if (file.Exists)
                    {
                         openFile(localPath);
                    }
                    else
                    {
                        string url = resInfo.fileUrl;
                        HttpDownLoader downLoader = new HttpDownLoader();
                        Dictionary<string, Object> ht_pram = new Dictionary<string, object>();
                        ht_pram.Add("DownloadUrl", url);
                        ht_pram.Add("LocalPath", localPath);
                        ht_pram.Add("resInfo", resInfo);
                        ht_pram.Add("fpb",fpb);
                        // The worker starts before the dialog exists, but its ProgressChanged and
                        // RunWorkerCompleted events are delivered on this UI thread. They are
                        // processed only once ShowDialog pumps messages, by which time fpb already
                        // refers to the new dialog.
                        worker.RunWorkerAsync(ht_pram);
                        fpb = new banbantong.tool.FrmDownProgress();
                        // Gives the dialog a reference to the download worker.
                        fpb.worker = worker;
                        fpb.progressText = "正在下载资源,请稍候...";
                        // Blocks here until worker_RunWorkerCompleted closes the dialog.
                        fpb.ShowDialog();
 
                    }
                }
                catch (Exception ex)
                {                   
                    String exception = ex.ToString();
                }
            }
            //加入到我的资源
            if (clicColumn == 11 && e.RowIndex != -1)
            {
                // The name shown in messages is resName plus the lower-cased type, e.g. Lesson and
                // DOC give Lesson.doc.
                String resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                String resClass = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();
                
                String resName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString()
                 + "." + dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString().ToLower();

                

                // Checked before any request, so a resource already in My Resources only produces
                // a notice and no server call.
                bool isResExist = EduResource.ResExist(resId);
                if (isResExist) {
                    FrmOkTip box2 = new FrmOkTip();
                    box2.label1.Text = "我的资源中已经存在《" + resName + "》";
                    box2.Show();
                    return;
                }
                String url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ADD_MYRES_URL;
                ServerHelper helper = new ServerHelper();

                //json请求格式准备
                Json ht = new Json();
                // Same request envelope as loadDataWorker_DoWork: StreamingNo and TimeStamp come
                // from the clock, Params carries the course context from LoginInfo.CourseInfo, and
                // AppId and Source come from BBTPublic.
                ht.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                ht.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                Json htParams = new Json();
                htParams.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
                htParams.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
                htParams.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
                htParams.Add("articleId", LoginInfo.CourseInfo["articleId"].ToString());
                htParams.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
                htParams.Add("resId", resId);
                // The category text maps to flag 1 to 4; any other value, including empty, falls
                // back to 1.
                if ("课件".Equals(resClass))
                {
                    htParams.Add("flag", "1");
                }
                else if ("教案".Equals(resClass))
                {
                    htParams.Add("flag", "2");
                }
                else if ("习题".Equals(resClass))
                {
                    htParams.Add("flag", "3");
                }
                else if ("拓展".Equals(resClass))
                {
                    htParams.Add("flag", "4");
                }
                else
                {
                    htParams.Add("flag", "1");
                }

                ht.Add("Params", htParams);
                ht.Add("AppId", BBTPublic.APPID_2);
                ht.Add("Source", BBTPublic.APPID_Type);
                String strParams = ht.Value;

                // An empty reply or the string 01 ends the handler without a message; otherwise
                // the reply is parsed as JSON and its Status field decides the outcome.
                String result = helper.PostData(url, ht);

                if (String.IsNullOrEmpty(result))
                {
                    return;
                }
                if (result == "01")
                {
                    return;
                }
                JObject ob = JObject.Parse(result);

                string status = ob["Status"].ToString();
                JArray obResultList = new JArray();
                // Status 0 is success: the shared counter and IsChanged flag are updated first,
                // then the parent's red badge is redrawn with the new count, e.g. a counter of 2
                // becomes 3 and the badge shows 3.
                if ("0".Equals(status.Trim()))
                {
                    BBTPublic.resCounter = BBTPublic.resCounter+1;
                    BBTPublic.IsChanged = true;

                    pForm.redTip1.tipText = BBTPublic.resCounter.ToString();
                    pForm.redTip1.Visible = true;
                    pForm.redTip1.Refresh();

                    FrmOkTip box2 = new FrmOkTip();
                    box2.label1.Text = "加入成功!";
                    box2.Show();
                }
                else
                {
                    // Any other status shows the server's ResMsg text.
                    MessageBox.Show("对不起!加入失败，错误信息:" + ob["ResMsg"].ToString());
                }
                
            }


            

        }

        //本地方式打开资源
        private void openFile(String filePath)
        {           
           
            // A ProcessStartInfo holding only a file name lets the shell open the file with its
            // associated program; failures such as a missing association are written to the day's
            // log file rather than shown.
            try
            {
                System.Diagnostics.Process.Start(
                    new System.Diagnostics.ProcessStartInfo(filePath));
            }
            catch (Exception ex)
            {
                LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logText.LogWriter(ex.Message, true);
                logText.LogWriter(ex.StackTrace, true);                
            }
        }
            
        /// <summary>
        /// Creates a new table rather than clearing the old one, then rebinds the grid. The eight
        /// column names match the DataPropertyName values of the grid columns, which is how values
        /// land in the cells the click handlers read by grid column Name. loadDataWorker builds
        /// rows in a Clone of this table, so they share the schema.
        /// </summary>
        private void InitDataTable()
        {
            dataTable = new DataTable();
            DataColumn dataColumn1 = new DataColumn("resName");
            DataColumn dataColumn2 = new DataColumn("resId");
            DataColumn dataColumn3 = new DataColumn("resAuthor");
            DataColumn dataColumn4 = new DataColumn("resType");
            DataColumn dataColumn5 = new DataColumn("resSize");
            DataColumn dataColumn6 = new DataColumn("resClass");
            DataColumn dataColumn7 = new DataColumn("fileUrl");
            DataColumn dataColumn8 = new DataColumn("iconUrl");
            dataTable.Columns.Add(dataColumn1);
            dataTable.Columns.Add(dataColumn2);
            dataTable.Columns.Add(dataColumn3);
            dataTable.Columns.Add(dataColumn4);
            dataTable.Columns.Add(dataColumn5);
            dataTable.Columns.Add(dataColumn6);
            dataTable.Columns.Add(dataColumn7);
            dataTable.Columns.Add(dataColumn8);
            dataGridView1.DataSource = dataTable;
        }
     
        /// <summary>
        /// Returns while a search is running; otherwise it rebinds a fresh empty table, shows the
        /// parent's loading label and progress bar, and snapshots the trimmed search text before
        /// starting the worker.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (loadDataWorker.IsBusy) return;
            InitDataTable();
            lblNoRess.Visible = false;
            pForm.labelResCount.Visible = true;
            pForm.progressBar1.Visible = true;
            pForm.labelResCount.Text = "正在加载数据";
            findResName = txtResName.Text.Trim();
            loadDataWorker.RunWorkerAsync();

        }
        /// <summary>
        /// Runs on the UI thread for each ReportProgress call from worker_DoWork_1, where UserState
        /// carries the downloaded/total size text.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%";
            fpb.labelInitInfo.Text = e.UserState as string;
        }
        /// <summary>
        /// The argument is the dictionary built by the open handlers with DownloadUrl, LocalPath
        /// and resInfo. The outcome travels back as resInfo in e.Result with IsDownload and
        /// errorMsg set, except on cancel, where only e.Cancel is set.
        /// </summary>
        private void worker_DoWork_1(object sender, DoWorkEventArgs e)
        {

            Dictionary<string, Object> ht = (Dictionary<string, Object>)e.Argument;
            ResInfo resInfo = ht["resInfo"] as ResInfo;
            HttpWebResponse httpWebResponse = null;
            Stream responseStream = null;
            FileStream localFileStream = null;
            try
            {
                try
                {
                    Uri httpUrl = new Uri(ht["DownloadUrl"].ToString());
                    HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(httpUrl);
                    httpWebRequest.Method = "GET";
                    // The 30000 ms timeout applies to GetResponse.
                    httpWebRequest.Timeout = 30000;
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    responseStream = httpWebResponse.GetResponseStream();

                    // FileMode.Create truncates any existing file at the path.
                    localFileStream = new FileStream(ht["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
                    // ContentLength is the size the server declares, and both the percentage and
                    // the total-size text are computed against it.
                    long totalSize = httpWebResponse.ContentLength;
                    int size = 0;
                    double completedSize = 0;
                    double fileSize = totalSize;
                    string shangbao = FileUtils.FmtFileSize(fileSize);
                    string msg = "已下载:0/" + shangbao;
                    worker.ReportProgress(0, "已下载:0/" + shangbao);
                    int progress = 0;
                    //设置传输数据块的大小
                    byte[] by = new byte[1024];            
                    // Reads 1024-byte chunks until Read returns 0; cancellation is checked once
                    // per chunk, so it takes effect only after the current chunk.
                    while ((size = responseStream.Read(by, 0, by.Length)) > 0)
                    {
                        if (worker.CancellationPending == true)
                        {
                            // On cancel the streams are closed before the delete, because the open
                            // FileStream would keep the file in use. A failed delete is logged and
                            // noted in resInfo, but e.Result is never set and e.Cancel is true, so
                            // the completion handler ignores resInfo.
                            e.Cancel = true;
                            responseStream.Close();
                            httpWebResponse.Close();
                            localFileStream.Close();
                            //删除文件
                            try
                            {
                                FileInfo fi = new FileInfo(ht["LocalPath"].ToString());
                                if (fi.Exists)
                                {
                                    fi.Delete();
                                }
                            }
                            catch (Exception ex)
                            {
                                LogText logtext = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                logtext.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                                String err = ex.Message;
                                resInfo.IsDownload = false;
                                resInfo.errorMsg = ex.Message;
                                
                            }
                            return;
                        }
                        else
                        {
                            completedSize = completedSize + size;
                            localFileStream.Write(by, 0, size);
                            // Percentage of bytes written, e.g. 524288 of 2097152 bytes gives 25;
                            // msg shows both sizes formatted by FileUtils.FmtFileSize.
                            progress = (int)(((double)completedSize / fileSize) * 100);
                            msg = "已下载:" + FileUtils.FmtFileSize(completedSize) + "/" + shangbao;
                            worker.ReportProgress(progress, msg);
                        }

                    }
                    responseStream.Close();
                    httpWebResponse.Close();
                    localFileStream.Close();
                    // IsDownload becomes true only after the loop ends normally and all three
                    // streams are closed.
                    resInfo.IsDownload = true;

                }
                catch (Exception ex)
                {
                    // Each resource is closed only if it was created, and the partial file is
                    // deleted only when the FileStream had been opened, so a failed request leaves
                    // no half-written file for the open handlers to treat as cached.
                    if (responseStream != null) responseStream.Close();
                    if (httpWebResponse != null) httpWebResponse.Close();
                    if (localFileStream != null)
                    {
                        localFileStream.Close();
                        try { File.Delete(ht["LocalPath"].ToString()); } catch (Exception) { }
                    }
                    LogText logtext = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    logtext.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                    String err = ex.Message;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = ex.Message;
                    
                }
                e.Result = resInfo;
            }
            catch (Exception ex)
            {
                // Covers exceptions raised inside the inner catch, such as from logging, and still
                // returns resInfo marked as not downloaded.
                LogText logtext = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logtext.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                resInfo.IsDownload = false;
                e.Result = resInfo;
                resInfo.errorMsg = ex.Message;
                
            }
        }

      
        /// <summary>
        /// Runs on the UI thread after the download worker ends and always closes the progress
        /// dialog, which returns the open handler from ShowDialog; on cancel nothing else happens.
        /// A successful download is recorded in the local user resource table, inserting a row for
        /// an unknown fileKey or else resetting isUpload and LastWriteTime, and is then opened. A
        /// failed one shows errorMsg.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            fpb.Close();
            //下载完成后
            if (!(e.Cancelled))
            {
                
                ResInfo resInfo = e.Result as ResInfo;
                if (resInfo.IsDownload)
                {
                    FileInfo file = new FileInfo(resInfo.localPath);
                    if (file.Exists)
                    {
                        //添加下载资源记录检查该资源是否已经存在本地资源库且存在更新

                        //检查该资源是否已经在本地下载过
                        banbantong.DAL.UserRes res = banbantong.DAL.UserResDAL.get(resInfo.fileKey);
                        // The new record takes its size and write time from the file on disk,
                        // fileClass QU, and 0 for both isUpload and isModified.
                        if (res == null)
                        {

                            resInfo.fileSize = file.Length.ToString();
                            resInfo.LastWriteTime = file.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss");
                            resInfo.fileClass = "QU";
                            banbantong.DAL.UserRes userRes = new banbantong.DAL.UserRes() { 
                               userAccount = LoginInfo.userInfo["userAccount"].ToString() ,
                               fileKey = resInfo.fileKey,
                               fileName = resInfo.fileName,
                               fileExt = resInfo.fileExt,
                               fileClass = resInfo.fileClass,
                               resType = resInfo.resourceType,
                               versionId = LoginInfo.CourseInfo["versionId"].ToString(),
                               gradeId = LoginInfo.CourseInfo["gradeId"].ToString(),
                               courseId=LoginInfo.CourseInfo["courseId"].ToString(),
                               parentId = resInfo.parentId,
                               lastWriteTime = resInfo.LastWriteTime,
                               isUpload = "0",
                               isModified = "0",
                               fileSize = resInfo.fileSize
                            
                            };


                            banbantong.DAL.UserResDAL.Insert(userRes);
                        }
                        else
                        {
                            // Single quotes in fileKey are doubled, and a null key becomes empty,
                            // before it goes inside the quoted SQL literal.
                            string updateSql = "UPDATE USER_RES_TABLE SET isUpload='0',LastWriteTime='" + file.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss") + "' where fileKey='" + (resInfo.fileKey ?? "").Replace("'", "''") + "'";                                
                            banbantong.DAL.UserResDAL.ExecuteNonQuery(updateSql);
                        }
                        openFile(resInfo.localPath);
                    }
                }
                else
                {
                    FrmOkTip box2 = new FrmOkTip();
                    box2.label1.Text = resInfo.errorMsg;
                    box2.Show();
                }


            }
        }

      
      

        /// <summary>
        /// Replaces the value of each resImage cell with an icon that ImageUtils.GetImageByExt
        /// picks from the row's resType, so the column's design-time image only serves as a
        /// default.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //单元格图片
            if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("resImage"))
            {
                String resType = dataGridView1.Rows[e.RowIndex].Cells["resType"].Value.ToString();
                Image image = ImageUtils.GetImageByExt(resType);
                e.Value = image;
            }
        }

        /// <summary>
        /// KeyPreview is true, so the form sees Enter before the text box does; a search starts
        /// only when focus is inside txtResName. Unlike the query button, this clears the existing
        /// table instead of replacing it.
        /// </summary>
        private void FrmQuyuRes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtResName.ContainsFocus)
                {
                    if (loadDataWorker.IsBusy) return;
                    dataTable.Clear();
                    lblNoRess.Visible = false;
                    pForm.labelResCount.Visible = true;
                    pForm.progressBar1.Visible = true;
                    findResName = txtResName.Text.Trim();
                    pForm.labelResCount.Text = "正在加载数据";
                    loadDataWorker.RunWorkerAsync();
                }

            }
        }

        /// <summary>
        /// The clear button reloads the list with an empty search name.
        /// </summary>
        private void txtResName_ButtonClearClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (loadDataWorker.IsBusy) return;
            dataTable.Clear();
            lblNoRess.Visible = false;
            pForm.labelResCount.Visible = true;
            pForm.progressBar1.Visible = true;
            findResName = "";
            loadDataWorker.RunWorkerAsync();

        }

        /// <summary>
        /// First load with an empty search name; pForm must already be set, and labelResCount
        /// visibility is left unchanged here.
        /// </summary>
        private void FrmQuyuRes_Load(object sender, EventArgs e)
        {
            findResName = "";
            pForm.progressBar1.Visible = true;
            //渠道呢资源列表
            pForm.labelResCount.Text = "正在加载数据";
            loadDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls: it reads findResName and LoginInfo,
        /// posts the search for page 1 with limit 1000 and flag province, and returns a detached
        /// table in e.Result. An early return leaves e.Result null, so the completion handler
        /// imports nothing.
        /// </summary>
        private void loadDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //渠道呢资源列表
            String url = ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_QUYU_RES_URL;

            ServerHelper helper = new ServerHelper();

            //json请求格式准备
            Json ht = new Json();
            ht.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            ht.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json htParams = new Json();
            htParams.Add("userId", LoginInfo.userInfo["userId"].ToString());
            htParams.Add("specialIds", "");
            htParams.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            htParams.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());
            htParams.Add("limit", "1000");
            htParams.Add("pageNum", 1);
            htParams.Add("isCountSize", "1");
            htParams.Add("flag", "province");
            htParams.Add("resName", findResName);
            ht.Add("Params", htParams);
            ht.Add("AppId", BBTPublic.APPID_2);
            ht.Add("Source", BBTPublic.APPID_Type);
            String strParams = ht.Value;
            // Progress reads 20 before the request, 50 after the reply is parsed and 100 after the
            // rows are built; ProgressChanged copies each value to the parent's progress bar.
            loadDataWorker.ReportProgress(20, "");

            String result = helper.PostData(url, ht);
            if (String.IsNullOrEmpty(result))
            {
                return;
            }
            if (result == "01")
            {
                return;
            }
            JObject ob = JObject.Parse(result);

            string status = ob["Status"].ToString();
            loadDataWorker.ReportProgress(50, "");
            JArray obResultList = new JArray();
            if ("0".Equals(status.Trim()))
            {
                resList = (JArray)ob["Result"];
                //封装数据
                DataTable loadedTable = dataTable.Clone();
                foreach (JObject courseItem in resList)
                {
                    DataRow dataRow = loadedTable.NewRow();
                    dataRow["resName"] = courseItem["ResName"].ToString();
                    dataRow["resId"] = courseItem["ResId"].ToString();
                    //资源类型
                    dataRow["resType"] = courseItem["ExtName"].ToString(); ;
                    //文件大小
                    if (courseItem["ResSize"].ToString().Contains("KB"))
                    {
                        dataRow["resSize"] = courseItem["ResSize"].ToString().ToString().Replace("KB", " KB");
                    }
                    else if (courseItem["ResSize"].ToString().Contains("MB"))
                    {
                        dataRow["resSize"] = courseItem["ResSize"].ToString().ToString().Replace("MB", " MB");
                    }
                    else if (courseItem["ResSize"].ToString().Contains("GB"))
                    {
                        dataRow["resSize"] = courseItem["ResSize"].ToString().ToString().Replace("GB", " GB");
                    }
                    else if (courseItem["ResSize"].ToString().Contains("B"))
                    {
                        dataRow["resSize"] = courseItem["ResSize"].ToString().ToString().Replace("B", " B");
                    }
                    else
                    {
                        dataRow["resSize"] = courseItem["ResSize"].ToString();
                    }

                    dataRow["resClass"] = courseItem["ResId"].ToString();
                    dataRow["iconUrl"] = courseItem["IconUrl"].ToString();
                    dataRow["fileUrl"] = courseItem["FileUrl"].ToString();
                    dataRow["resAuthor"] = "";
                    loadedTable.Rows.Add(dataRow);
                }
                e.Result = loadedTable;
                loadDataWorker.ReportProgress(100, "");
            }
        }

        private void loadDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pForm.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Imports rows only when the worker finished without error or cancel and produced a table.
        /// With 13 rows or fewer the custom scroll bar is hidden. Otherwise Maximum is (RowCount
        /// minus fully displayed rows plus 3) row heights, e.g. 20 rows with 8 displayed at height
        /// 30 gives 450.
        /// </summary>
        private void loadDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable loadedTable = (e.Error == null && !e.Cancelled) ? e.Result as DataTable : null;
            if (loadedTable != null)
            {
                foreach (DataRow row in loadedTable.Rows)
                {
                    dataTable.ImportRow(row);
                }
            }
            //垂直滚动条
            if (dataGridView1.RowCount <= 13)
            {
                vScrollBar1.Visible = false;
            }
            else
            {
                vScrollBar1.Visible = true;
                vScrollBar1.Maximum = (dataGridView1.RowCount - dataGridView1.DisplayedRowCount(false) + 3) * dataGridView1.RowTemplate.Height;
                vScrollBar1.Minimum = 0;
                vScrollBar1.SmallChange = dataGridView1.RowTemplate.Height;
                vScrollBar1.LargeChange = dataGridView1.RowTemplate.Height * 3;
            }
             
            // An empty result shows the no-resources label in front of the grid and blanks the
            // parent's count text; otherwise the parent shows the row total and the label is
            // hidden.
            if (dataTable.Rows.Count == 0)
            {
                pForm.labelResCount.Visible = true;
                pForm.labelResCount.Text = "";
                pForm.progressBar1.Visible = false;
                lblNoRess.Visible = true;
                lblNoRess.BringToFront();
            }
            else
            {
                pForm.labelResCount.Text = "共" + dataTable.Rows.Count + "个区域资源";
                pForm.progressBar1.Visible = false;
                lblNoRess.Visible = false;
            }
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Maps the pixel value back to a row, e.g. NewValue 95 with 30-pixel rows makes row 3 the
        /// first one shown; DoEvents lets the grid repaint during the drag.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridView1.FirstDisplayedScrollingRowIndex = e.NewValue / dataGridView1.RowTemplate.Height;
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the clear button while there is text. When the text becomes empty it reloads the
        /// list, and if the clear button emptied the box, whichever of the two handlers runs second
        /// finds the worker busy and returns.
        /// </summary>
        private void txtResName_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtResName.Text))
            {
                txtResName.ButtonClear.Visible = true;
            }
            else
            {
                txtResName.ButtonClear.Visible = false;
                if (loadDataWorker.IsBusy) return;
                dataTable.Clear();
                lblNoRess.Visible = false;
                pForm.labelResCount.Visible = true;
                pForm.progressBar1.Visible = true;
                findResName = "";
                loadDataWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shows a hand cursor over the two action columns, 10 and 11, outside the header row.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int clickColumn = e.ColumnIndex;
            if ((clickColumn == 11 || clickColumn == 10) && e.RowIndex != -1)
            {
                dataGridView1.Cursor = Cursors.Hand;
            }
            else
            {
                dataGridView1.Cursor = Cursors.Default;
            }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Moves the custom scroll bar and the grid together, because the grid has no scroll bars
        /// of its own. Only a Delta of exactly 120 counts as up; any other delta, including larger
        /// positive ones, scrolls down. Steps are one row height, falling back to one pixel near an
        /// end: with Value 20 and 30-pixel rows, scrolling up moves to 19.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            //父类（即窗体类的默认响应）
            base.OnMouseWheel(e);
            if (e.Delta == 120)//向上滚动
            {
                if (vScrollBar1.Value - vScrollBar1.SmallChange >= 0)
                {
                    vScrollBar1.Value -= vScrollBar1.SmallChange;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
                else if((vScrollBar1.Value - 1) > 0){
                    vScrollBar1.Value -= 1;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }

            }
            else//向下滚动
            {
                if (vScrollBar1.Value + vScrollBar1.SmallChange <= vScrollBar1.Maximum)
                {
                    vScrollBar1.Value += vScrollBar1.SmallChange;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
                else if (vScrollBar1.Value + 1 <= vScrollBar1.Maximum)
                {
                    vScrollBar1.Value += 1;
                    dataGridView1.FirstDisplayedScrollingRowIndex = vScrollBar1.Value / dataGridView1.RowTemplate.Height;
                    Application.DoEvents();
                }
            }
        }


        /// <summary>
        /// Double-clicking any column other than the two action columns repeats the
        /// open-or-download path of CellClick for that row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //本地打开资源
            if (e.ColumnIndex != 10 && e.ColumnIndex != 11 && e.RowIndex != -1)
            {
                try
                {
                    // Uses the same fields and cache path as CellClick, so a file downloaded from
                    // either handler is found by the other.
                    String resId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                    String resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                    ResInfo resInfo = new ResInfo();
                    String fileName = (resId + "." + resType.ToLower());
                    String localPath = Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"].ToString() + "\\" + fileName;
                    resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                    resInfo.localPath = localPath;
                    resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                    resInfo.fileExt = resType;
                    resInfo.fileKey = resId;
                    resInfo.parentId = BBTPublic.parentId;
                    resInfo.resourceType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();
                    FileInfo file = new FileInfo(localPath);
                    if (file.Exists)
                    {
                        openFile(localPath);
                    }
                    else
                    {
                        string url = resInfo.fileUrl;
                        HttpDownLoader downLoader = new HttpDownLoader();
                        Dictionary<string, Object> ht_pram = new Dictionary<string, object>();
                        ht_pram.Add("DownloadUrl", url);
                        ht_pram.Add("LocalPath", localPath);
                        ht_pram.Add("resInfo", resInfo);
                        ht_pram.Add("fpb", fpb);
                        worker.RunWorkerAsync(ht_pram);
                        fpb = new banbantong.tool.FrmDownProgress();
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    String exception = ex.ToString();
                }
            }

        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid with twelve columns in the order the index checks in the click handlers
        /// depend on, and binds the text columns to dataTable names through DataPropertyName. It
        /// also sets up both workers for progress and cancellation and wires the control, worker
        /// and form handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmQuyuRes));
            this.dataGridView1 = new DataGridView();
            this.resName = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.resType = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.resClass = new DataGridViewTextBoxColumn();
            this.ResId = new DataGridViewTextBoxColumn();
            this.fileUrl = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.worker = new BackgroundWorker();
            this.txtResName = new MaskedTextBoxAdv();
            this.lblNoRess = new Label();
            this.loadDataWorker = new BackgroundWorker();
            this.vScrollBar1 = new VScrollBar();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn();
            this.resImage = new DataGridViewImageColumn();
            this.colOpen = new DataGridViewImageColumn();
            this.Column11 = new DataGridViewImageColumn();
            this.buttonX2 = new ButtonX();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.resImage,
                this.resName,
                this.Column3,
                this.resType,
                this.Column5,
                this.resClass,
                this.ResId,
                this.fileUrl,
                this.Column8,
                this.Column10,
                this.colOpen,
                this.Column11});
            this.dataGridView1.GridColor = Color.WhiteSmoke;
            this.dataGridView1.Location = new Point(12, 45);
            this.dataGridView1.Margin = new Padding(4, 5, 4, 5);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.ScrollBars = ScrollBars.None;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(765, 280);
            this.dataGridView1.TabIndex = 30;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            // 
            // resName
            // 
            this.resName.DataPropertyName = "resName";
            this.resName.HeaderText = "资源名称";
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            this.resName.Width = 360;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "resAuthor";
            this.Column3.HeaderText = "作者";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            this.Column3.Width = 60;
            // 
            // resType
            // 
            this.resType.DataPropertyName = "resType";
            this.resType.HeaderText = "文件类型";
            this.resType.Name = "resType";
            this.resType.ReadOnly = true;
            this.resType.Width = 75;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "resSize";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "文件大小";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 75;
            // 
            // resClass
            // 
            this.resClass.DataPropertyName = "resClass";
            this.resClass.HeaderText = "类别";
            this.resClass.Name = "resClass";
            this.resClass.ReadOnly = true;
            this.resClass.Visible = false;
            this.resClass.Width = 80;
            // 
            // ResId
            // 
            this.ResId.DataPropertyName = "resId";
            this.ResId.HeaderText = "ResId";
            this.ResId.Name = "ResId";
            this.ResId.ReadOnly = true;
            this.ResId.Visible = false;
            // 
            // fileUrl
            // 
            this.fileUrl.DataPropertyName = "fileUrl";
            this.fileUrl.HeaderText = "fileUrl";
            this.fileUrl.Name = "fileUrl";
            this.fileUrl.ReadOnly = true;
            this.fileUrl.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "iconUrl";
            this.Column8.HeaderText = "iconUrl";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "SpeciesId";
            this.Column10.HeaderText = "speciesId";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork_1);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // txtResName
            // 
            this.txtResName.BackgroundStyle.Class = "TextBoxBorder";
            this.txtResName.BackgroundStyle.CornerType = eCornerType.Square;
            this.txtResName.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtResName.Location = new Point(12, 7);
            this.txtResName.Name = "txtResName";
            this.txtResName.Size = new Size(303, 25);
            this.txtResName.Style = eDotNetBarStyle.StyleManagerControlled;
            this.txtResName.TabIndex = 33;
            this.txtResName.Text = "";
            this.txtResName.WatermarkText = "请输入查询内容";
            this.txtResName.ButtonClearClick += new CancelEventHandler(this.txtResName_ButtonClearClick);
            this.txtResName.TextChanged += new EventHandler(this.txtResName_TextChanged);
            // 
            // lblNoRess
            // 
            this.lblNoRess.Anchor = AnchorStyles.None;
            this.lblNoRess.AutoSize = true;
            this.lblNoRess.BackColor = Color.White;
            this.lblNoRess.Font = new Font("新宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRess.ForeColor = Color.DarkGray;
            this.lblNoRess.Location = new Point(262, 203);
            this.lblNoRess.Name = "lblNoRess";
            this.lblNoRess.Size = new Size(235, 24);
            this.lblNoRess.TabIndex = 37;
            this.lblNoRess.Text = "该课还没有区域资源";
            this.lblNoRess.Visible = false;
            // 
            // loadDataWorker
            // 
            this.loadDataWorker.WorkerReportsProgress = true;
            this.loadDataWorker.WorkerSupportsCancellation = true;
            this.loadDataWorker.DoWork += new DoWorkEventHandler(this.loadDataWorker_DoWork);
            this.loadDataWorker.ProgressChanged += new ProgressChangedEventHandler(this.loadDataWorker_ProgressChanged);
            this.loadDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.loadDataWorker_RunWorkerCompleted);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.vScrollBar1.Location = new Point(777, 45);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(22, 287);
            this.vScrollBar1.TabIndex = 45;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "格式";
            this.dataGridViewImageColumn1.Image = banbantong.Properties.Resources.pdf;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.FillWeight = 60F;
            this.dataGridViewImageColumn2.HeaderText = "打开";
            this.dataGridViewImageColumn2.Image = banbantong.Properties.Resources.tool_open;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.ToolTipText = "本地打开";
            this.dataGridViewImageColumn2.Width = 75;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.FillWeight = 60F;
            this.dataGridViewImageColumn3.HeaderText = "加入我的资源";
            this.dataGridViewImageColumn3.Image = banbantong.Properties.Resources.icon_book;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.ToolTipText = "加入我的资源";
            // 
            // resImage
            // 
            this.resImage.HeaderText = "格式";
            this.resImage.Image = banbantong.Properties.Resources.pdf;
            this.resImage.Name = "resImage";
            this.resImage.ReadOnly = true;
            this.resImage.Resizable = DataGridViewTriState.True;
            this.resImage.SortMode = DataGridViewColumnSortMode.Automatic;
            this.resImage.Width = 60;
            // 
            // colOpen
            // 
            this.colOpen.FillWeight = 60F;
            this.colOpen.HeaderText = "本地打开";
            this.colOpen.Image = banbantong.Properties.Resources.打开111;
            this.colOpen.Name = "colOpen";
            this.colOpen.ReadOnly = true;
            this.colOpen.Resizable = DataGridViewTriState.False;
            this.colOpen.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colOpen.ToolTipText = "本地打开";
            this.colOpen.Width = 77;
            // 
            // Column11
            // 
            this.Column11.FillWeight = 60F;
            this.Column11.HeaderText = "加入我的资源";
            this.Column11.Image = banbantong.Properties.Resources.添加1;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Resizable = DataGridViewTriState.False;
            this.Column11.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column11.ToolTipText = "加入我的资源";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.BackColor = Color.Transparent;
            this.buttonX2.BackgroundImage = ((Image)(resources.GetObject("buttonX2.BackgroundImage")));
            this.buttonX2.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX2.ColorTable = eButtonColor.Flat;
            this.buttonX2.Cursor = Cursors.Hand;
            this.buttonX2.FocusCuesEnabled = false;
            this.buttonX2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.HotTrackingStyle = eHotTrackingStyle.Color;
            this.buttonX2.ImageFixedSize = new Size(133, 66);
            this.buttonX2.Location = new Point(332, 3);
            this.buttonX2.Margin = new Padding(4, 5, 4, 5);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(80, 30);
            this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 32;
            this.buttonX2.Text = "查询";
            this.buttonX2.TextColor = Color.White;
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // FrmQuyuRes
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(815, 330);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.lblNoRess);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtResName);
            this.Controls.Add(this.buttonX2);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmQuyuRes";
            this.Text = "FrmQuyuRes";
            this.Load += new EventHandler(this.FrmQuyuRes_Load);
            this.KeyDown += new KeyEventHandler(this.FrmQuyuRes_KeyDown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
