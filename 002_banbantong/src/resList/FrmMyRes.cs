/*
 * Shows the signed-in user's own resources for the current lesson in a grid and lets the user
 * search, open, delete and upload them. Loading runs on loadDataWorker: it posts the same query
 * four times, once per resource type, merges the results into lessonList and fills the bound
 * dataTable, while the parent pForm's progress bar and count label report state. Opening a row
 * uses a local copy under the user's folder or downloads it on worker with a progress dialog.
 * Delete and upload run on delWorker and UploadWorker behind the cmd overlay, and both finish by
 * rebuilding the table and starting a fresh load.
 */
using banbantong.DAL;
using banbantong.tool;
using banbantong.Utils;
using banbantong.res;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace banbantong.resList
{
    public partial class FrmMyRes : Form
    {
        /// <summary>
        /// Download progress dialog; worker_ProgressChanged and worker_RunWorkerCompleted write to
        /// it, so it has to exist by the time the download worker reports.
        /// </summary>
        private FrmDownProgress fpb;
        /// <summary>
        /// Parent form whose progressBar1 and labelResCount this form drives; it must be assigned
        /// before the form loads, because the load, search, delete and upload handlers all
        /// dereference it.
        /// </summary>
        public FrmResourceLib _pForm;
        /// <summary>
        /// Per-type result arrays filled by loadDataWorker_DoWork, one per resourceType request;
        /// each is replaced with an empty array at the start of every load.
        /// </summary>
        private JArray MyKjList = new JArray();
        private JArray MyJaList = new JArray();
        private JArray MyXtList = new JArray();
        private JArray MyTzList = new JArray();
        /// <summary>
        /// Merged server records for all four types, in request order. The upload handlers read it
        /// to detect name clashes and to find old records to delete after an overwrite.
        /// </summary>
        public JArray lessonList = new JArray();

        public FrmResourceLib pForm
        {
            get { return _pForm; }
            set { _pForm = value; }
        }
        /// <summary>
        /// Source of the grid; InitDataGrid replaces it and rebinds the grid, so a reference held
        /// elsewhere goes stale after every reload.
        /// </summary>
        private DataTable dataTable = new DataTable();
        /// <summary>
        /// Search text sent as the resName filter on the next load; an empty string is sent when no
        /// search is active.
        /// </summary>
        private string findResName = "";
        /// <summary>
        /// Set to "1" only by buttonX1_Click; the load request sends its own resourceType values
        /// and does not read this field.
        /// </summary>
        public string resourceType = "2";
        /// <summary>
        /// Files queued for UploadWorker; each upload entry point replaces this list before
        /// starting the worker.
        /// </summary>
        public List<ResInfo> resList = new List<ResInfo>();

        /// <summary>
        /// Loading overlay; while its isShow flag is true, OnMouseWheel ignores the wheel so the
        /// grid cannot scroll under the overlay.
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();

        public FrmMyRes()
        {
            // InitializeComponent must run first, because InitDataGrid binds the data table to
            // dataGridView1, which it creates.
            InitializeComponent();
            InitDataGrid();
        }
        /// <summary>
        /// Builds a fresh table with the columns the designer's grid columns bind to through
        /// DataPropertyName, then binds it to the grid. Every column is a string except seq, which
        /// is Int32 so sorting it is numeric: as integers 9 comes before 10, while as strings "10"
        /// would sort before "9".
        /// </summary>
        private void InitDataGrid()
        {
            dataTable = new DataTable();
            DataColumn resName = new DataColumn("resName");
            DataColumn resId = new DataColumn("resId");
            DataColumn resAuthor = new DataColumn("resAuthor");
            DataColumn resType = new DataColumn("resType");
            DataColumn resSize = new DataColumn("resSize");
            DataColumn resClass = new DataColumn("resClass");
            DataColumn fileUrl = new DataColumn("fileUrl");
            DataColumn speciesId = new DataColumn("speciesId");
            DataColumn iconUrl = new DataColumn("iconUrl");
            DataColumn seq = new DataColumn("seq");

            DataColumn editTime = new DataColumn("editTime");
            seq.DataType = System.Type.GetType("System.Int32");
            dataTable.Columns.Add(resName);
            dataTable.Columns.Add(resId);
            dataTable.Columns.Add(resAuthor);
            dataTable.Columns.Add(resType);
            dataTable.Columns.Add(resSize);
            dataTable.Columns.Add(resClass);
            dataTable.Columns.Add(editTime);
            dataTable.Columns.Add(fileUrl);
            dataTable.Columns.Add(speciesId);
            dataTable.Columns.Add(iconUrl);
            dataTable.Columns.Add(seq);
            dataGridView1.DataSource = dataTable;
        }
        private void btnUpload_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter's last entry, labelled as all files, is still a fixed extension list, so
            // files of other types cannot be picked.
            ofd.Filter = "文档文件|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps|视频文件|*.mp4;*.mp3;*.mpg;*.wam;*.wav;*.3gp;*.wmv;*.rm;*.rmvb;*.asf;*.avi;|图片文件|*.jpg; *.jpeg;*.bmp;*.png;*.gif;|所有文件(*.*)|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps;*.jpg;*.png;*.gif;*.bmp;*.mp3;*.mp4;*.rm;*.rmvb;*.avi;*.asf;*.swf;*.flv;*.rar;*.zip;*.dps;*.pdf;*.et;*.dat;*.wmv;*.wav;*.mov;*.vob;";
            // With Multiselect off, FileNames holds one path, so resList ends up with a single
            // entry.
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.resList = new List<ResInfo>();
                foreach (String file in ofd.FileNames)
                {
                    ResInfo resInfo = new ResInfo();
                    resInfo.localPath = file;
                    // Keeps only the text after the last backslash, e.g. "C:\docs\notes.docx"
                    // gives "notes.docx".
                    resInfo.fileName = file.Substring(file.LastIndexOf("\\") + 1);
                    this.resList.Add(resInfo);
                }
                bool isExist = false;
                string exstName = "";
                // Builds each server name as ResName plus "." plus the lower-cased ExtName and
                // compares it case-sensitively with the picked file name: server "notes"/"DOCX"
                // gives "notes.docx", which matches "notes.docx" but not "Notes.docx". If several
                // match, exstName keeps the last one.
                foreach (JObject jo in lessonList)
                {
                    string resName = jo["ResName"] + "." + jo["ExtName"].ToString().ToLower();
                    foreach (ResInfo res in this.resList)
                    {
                        if (resName.Equals(res.fileName))
                        {
                            isExist = true;
                            exstName = resName;
                        }
                    }
                }
                if (isExist)
                {
                    if (MessageBox.Show("我的资源中已经存在《" + exstName + "》，要覆盖吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                // The overlay is raised before the worker starts and is hidden only in
                // UploadWorker_RunWorkerCompleted; isShow is set so the mouse wheel is blocked
                // meanwhile.
                cmd = new OpaqueCommand();
                cmd.isShow = true;
                cmd.ShowOpaqueLayer(this, 125, true, "正在上传，请稍候");
                UploadWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs off the UI thread. It posts the "my resources" query with resourceType 2, then 1, 3
        /// and 4, reporting progress 1, 25, 50, 75 and 100 along the way. An empty reply or the
        /// text "01" on any request ends the method before lessonList is filled, so no rows are
        /// added at all. A reply whose Status is not "0" leaves that type's list empty but the
        /// remaining requests still run.
        /// </summary>
        private void loadDataWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Clearing the lists first keeps a reload from appending to records left over from the
            // previous run.
            MyKjList = new JArray();
            MyJaList = new JArray();
            MyXtList = new JArray();
            MyTzList = new JArray();
            lessonList = new JArray();
            ServerHelper sh = new ServerHelper();

            Json json = new Json();
            // Both stamps come from the clock at request time and are reused unchanged by the
            // later three posts, since only param is modified between them.
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            string aa = LoginInfo.CourseInfo["versionId"] + "";
            param.Add("versionId", LoginInfo.CourseInfo["versionId"] + "");
            param.Add("gradeId", LoginInfo.CourseInfo["gradeId"] + "");
            param.Add("courseId", LoginInfo.CourseInfo["courseId"] + "");
            param.Add("courseListId", LoginInfo.CourseInfo["articleId"] + "");
            param.Add("resourceType", "2");
            param.Add("userId", LoginInfo.userInfo["userId"] + "");
            param.Add("custId", LoginInfo.schoolId);
            param.Add("provinceCode", LoginInfo.provinceCode);
            // Asks for a single page of up to 1000 records per type; nothing here requests further
            // pages.
            param.Add("limit", "1000");
            param.Add("pageNum", 1);
            param.Add("isCountSize", "1");
            // Applies the current search text; an empty string is sent when no search is active.
            param.Add("resName", findResName);
            param.Add("AppId", BBTPublic.APPID_2);
            param.Add("Source", BBTPublic.APPID_Type);

            json.Add("Params", param);

            json.Add("AppId", BBTPublic.APPID_2);
            json.Add("Source", BBTPublic.APPID_Type);
            // ReportProgress is marshalled to the UI thread, where loadDataWorker_ProgressChanged
            // moves the parent's progress bar.
            loadDataWorker.ReportProgress(1, "");
            string data = json.Value;
            string resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);

            // When the first reply is empty, this branch does nothing and the method ends with no
            // rows and without reporting 100.
            if (string.IsNullOrEmpty(resultJson))//请求异常
            {
            }
            else
            {
                if (resultJson == "01")//请求异常
                {
                    return;
                }
                object resultInfo = JsonConvert.DeserializeObject(resultJson);
                JObject jo = JObject.Parse(resultJson);
                string status = jo["Status"] + "";
                JArray jsonOutPut = new JArray();
                //请求成功
                if ("0".Equals(status.Trim()))
                {
                    // Result is cast directly to JArray; only a Status of "0" after trimming
                    // counts as success.
                    MyJaList = (JArray)jo["Result"];//获取返回的数据
                }
                loadDataWorker.ReportProgress(25, "");
                // The same param and json objects are reused: only resourceType is reassigned
                // before each repeated post.
                param["resourceType"] = "1";
                data = json.Value;
                resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);

                if (string.IsNullOrEmpty(resultJson))//请求异常
                {
                    return;
                }
                else
                {
                    if (resultJson == "01")//请求异常
                    {
                        return;
                    }
                    resultInfo = JsonConvert.DeserializeObject(resultJson);
                    jo = JObject.Parse(resultJson);
                    status = jo["Status"] + "";
                    jsonOutPut = new JArray();
                    //请求成功
                    if ("0".Equals(status.Trim()))
                    {
                        MyKjList = (JArray)jo["Result"];//获取返回的数据
                    }
                    loadDataWorker.ReportProgress(50, "");

                    param["resourceType"] = "3";
                    data = json.Value;
                    resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);

                    if (string.IsNullOrEmpty(resultJson))//请求异常
                    {
                        return;
                    }
                    else
                    {
                        if (resultJson == "01")//请求异常
                        {
                            return;
                        }
                        resultInfo = JsonConvert.DeserializeObject(resultJson);
                        jo = JObject.Parse(resultJson);
                        status = jo["Status"] + "";
                        jsonOutPut = new JArray();
                        //请求成功
                        if ("0".Equals(status.Trim()))
                        {
                            MyXtList = (JArray)jo["Result"];//获取返回的数据
                        }
                        loadDataWorker.ReportProgress(75, "");
                        param["resourceType"] = "4";
                        data = json.Value;
                        resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_MY_RES_URL, json);

                        if (string.IsNullOrEmpty(resultJson))//请求异常
                        {
                            return;
                        }
                        else
                        {
                            if (resultJson == "01")//请求异常
                            {
                                return;
                            }
                            resultInfo = JsonConvert.DeserializeObject(resultJson);
                            jo = JObject.Parse(resultJson);
                            status = jo["Status"] + "";
                            jsonOutPut = new JArray();
                            //请求成功
                            if ("0".Equals(status.Trim()))
                            {
                                MyTzList = (JArray)jo["Result"];//获取返回的数据
                            }
                            // Merges the four lists in request order (type 2, 1, 3, 4); that order
                            // decides the seq numbers given below.
                            foreach (JObject ja in MyJaList)
                            {
                                lessonList.Add(ja);
                            }
                            foreach (JObject ja in MyKjList)
                            {
                                lessonList.Add(ja);
                            }
                            foreach (JObject ja in MyXtList)
                            {
                                lessonList.Add(ja);
                            }
                            foreach (JObject ja in MyTzList)
                            {
                                lessonList.Add(ja);
                            }
                            // seq numbers the rows from 1 in merged order; the header handler
                            // sorts by it to restore or reverse that order.
                            int seq=0;
                            foreach (JObject jobj in lessonList)
                            {
                                seq++;
                                DataRow dataRow = dataTable.NewRow();
                                dataRow["resName"] = jobj["ResName"] + "";
                                dataRow["resId"] = jobj["ResId"] + "";
                                dataRow["resType"] = jobj["ExtName"] + "";
                                // Puts a space before the unit, e.g. "12.5KB" becomes "12.5 KB".
                                // The multi-letter units are tested before plain "B" because each
                                // of them also contains "B"; tested first, "B" would turn "12KB"
                                // into "12K B". A size with no unit is copied as is.
                                if ((jobj["ResSize"] + "").Contains("KB"))
                                {
                                    dataRow["resSize"] = (jobj["ResSize"] + "").ToString().Replace("KB", " KB");
                                }
                                else if ((jobj["ResSize"] + "").Contains("MB"))
                                {
                                    dataRow["resSize"] = (jobj["ResSize"] + "").ToString().Replace("MB", " MB");
                                }
                                else if ((jobj["ResSize"] + "").Contains("GB"))
                                {
                                    dataRow["resSize"] = (jobj["ResSize"] + "").ToString().Replace("GB", " GB");
                                }
                                else if ((jobj["ResSize"] + "").Contains("B"))
                                {
                                    dataRow["resSize"] = (jobj["ResSize"] + "").ToString().Replace("B", " B");
                                }
                                else
                                {
                                    dataRow["resSize"] = jobj["ResSize"] + "";
                                }
                                // This ResId value is always overwritten by the category label
                                // chosen just below.
                                dataRow["resClass"] = jobj["ResId"] + "";
                                dataRow["speciesId"] = jobj["RESOURCETYPE"] + "";
                                dataRow["iconUrl"] = jobj["IconUrl"] + "";
                                dataRow["seq"] = seq;
                                // The local resourceType here hides the field of the same name.
                                // Types "1", "2" and "3" get their own labels; any other value,
                                // including an empty one, falls to the last label.
                                string resourceType = jobj["RESOURCETYPE"] + "";
                                if ("1".Equals(resourceType))
                                {
                                    dataRow["resClass"] = "课件";
                                }
                                else if ("2".Equals(resourceType))
                                {
                                    dataRow["resClass"] = "教案";
                                }
                                else if ("3".Equals(resourceType))
                                {
                                    dataRow["resClass"] = "习题";
                                }
                                else
                                {
                                    dataRow["resClass"] = "拓展";
                                }
                                dataRow["editTime"] = jobj["CreateTime"] + "";
                                dataRow["fileUrl"] = jobj["FileUrl"] + "";
                                dataRow["resAuthor"] = "";
                                // Rows are added on the UI thread through Invoke because the table
                                // is bound to the grid, and a change from the worker thread would
                                // update the control off its thread.
                                this.Invoke((MethodInvoker)delegate { dataTable.Rows.Add(dataRow); });
                            }
                            loadDataWorker.ReportProgress(100, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread; percentages come from loadDataWorker_DoWork and stay within 1 to
        /// 100.
        /// </summary>
        private void loadDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pForm.progressBar1.Value = e.ProgressPercentage;

        }

        private void loadDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // editTime is a string column, so this descending sort is a text comparison of the
            // server's CreateTime values.
            dataGridView1.Sort(dataGridView1.Columns["editTime"], System.ComponentModel.ListSortDirection.Descending);
            // The grid has its own scroll bars turned off; the external bar is shown only above 13
            // rows. Its range is in pixels: with 20 rows, 8 fully shown and 30-pixel rows, Maximum
            // = (20 - 8 + 3) * 30 = 450, one wheel step is 30 and a page is 90.
            if (dataGridView1.RowCount > 13)
            {
                vScrollBar1.Visible = true;
                vScrollBar1.Maximum = (dataGridView1.RowCount - dataGridView1.DisplayedRowCount(false) + 3) * dataGridView1.RowTemplate.Height;
                vScrollBar1.Minimum = 0;
                vScrollBar1.SmallChange = dataGridView1.RowTemplate.Height;
                vScrollBar1.LargeChange = dataGridView1.RowTemplate.Height * 3;
            }
            else
            {
                vScrollBar1.Visible = false;
            }
            // With no rows the count label is blanked and the clickable upload prompt is brought
            // to the front of the grid; otherwise the first row is selected and the count is
            // shown.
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
                dataGridView1.Rows[0].Selected = true;
                pForm.labelResCount.Text = "共" + dataTable.Rows.Count + "个我的资源";
                pForm.progressBar1.Visible = false;
                lblNoRess.Visible = false;
            }

        }

        /// <summary>
        /// Starts the first load as soon as the form appears; pForm must already be set or this
        /// throws.
        /// </summary>
        private void FrmMyRes_Load(object sender, EventArgs e)
        {
            pForm.progressBar1.Visible = true;
            pForm.labelResCount.Text = "正在加载数据";
            loadDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Search button: rebuilds the table, which drops the old rows, then reloads with the
        /// trimmed search text. RunWorkerAsync throws if a load is still running, and this handler
        /// does not check IsBusy.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            InitDataGrid();
            lblNoRess.Visible = false;
            pForm.labelResCount.Visible = true;
            pForm.labelResCount.Text = "正在加载数据";
            pForm.progressBar1.Visible = true;
            findResName = txtResName.Text.Trim();
            loadDataWorker.RunWorkerAsync();
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Resets the search to empty and reloads; the designer wires the clear button to
        /// txtResName_ButtonClearClick_1, not to this handler.
        /// </summary>
        private void txtResName_ButtonClearClick(object sender, CancelEventArgs e)
        {
            findResName = "";
            lblNoRess.Visible = false;
            pForm.labelResCount.Visible = true;
            pForm.progressBar1.Visible = true;
            pForm.labelResCount.Text = "正在加载数据";
            InitDataGrid();
            loadDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The resImage column is bound to "createTime", which the table lacks, so its value is
        /// supplied here: an icon chosen from the same row's resType extension text.
        /// </summary>
        private void dataGridView1_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("resImage"))
            {
                String resType = dataGridView1.Rows[e.RowIndex].Cells["resType"].Value.ToString();
                Image image = ImageUtils.GetImageByExt(resType);
                e.Value = image;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the text box; only an Enter pressed
        /// while the search box has focus runs a search.
        /// </summary>
        private void FrmMyRes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtResName.ContainsFocus)
                {
                    // Clear empties the old table, and InitDataGrid then replaces it with a new
                    // empty one bound to the grid.
                    dataTable.Clear();
                    lblNoRess.Visible = false;
                    pForm.labelResCount.Visible = true;
                    pForm.progressBar1.Visible = true;
                    pForm.labelResCount.Text = "正在加载数据";
                    InitDataGrid();
                    findResName = txtResName.Text.Trim();
                    loadDataWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Handler wired to the search box's clear button: empties the filter and reloads the full
        /// list.
        /// </summary>
        private void txtResName_ButtonClearClick_1(object sender, CancelEventArgs e)
        {
            dataTable.Clear();
            lblNoRess.Visible = false;
            pForm.labelResCount.Visible = true;
            pForm.progressBar1.Visible = true;
            pForm.labelResCount.Text = "正在加载数据";
            InitDataGrid();
            findResName = "";
            loadDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the clear button while there is text. Emptying the box reloads the unfiltered
        /// list, but only when no load is running, since BackgroundWorker throws if RunWorkerAsync
        /// is called while it is busy.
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
                if (loadDataWorker.IsBusy)
                    return;
                dataTable.Clear();
                lblNoRess.Visible = false;
                pForm.labelResCount.Visible = true;
                pForm.progressBar1.Visible = true;
                pForm.labelResCount.Text = "正在加载数据";
                InitDataGrid();
                findResName = "";
                loadDataWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Downloads DownloadUrl to LocalPath in 1024-byte chunks and reports percent done plus a
        /// "downloaded/total" text. Every outcome except cancellation ends with e.Result set to the
        /// resInfo passed in, with IsDownload and errorMsg recording success or the exception
        /// message.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> arguments = (Dictionary<string, object>)e.Argument;
            ResInfo resInfo = arguments["resInfo"] as ResInfo;
            try
            {
                HttpWebResponse httpWebResponse = null;
                Stream httpResponseStream = null;
                FileStream fileStream = null;
                try
                {
                    Uri downloadUri = new Uri(arguments["DownloadUrl"].ToString());
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(downloadUri);
                    httpWebRequest.Method = "GET";
                    httpWebRequest.Timeout = 30000;
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    httpResponseStream = httpWebResponse.GetResponseStream();
                    fileStream = new FileStream(arguments["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
                    // ContentLength is -1 when the server sends no length; the percent is then
                    // kept at 0 instead of dividing by it.
                    long fileSize = httpWebResponse.ContentLength;
                    double allByte = 0;
                    double fileByte = (double)fileSize;
                    string fileSizeStr = FileUtils.FmtFileSize(fileByte);
                    string btnText = "已下载:0/" + fileSizeStr;
                    worker.ReportProgress(0, "已下载:0/" + fileSizeStr);
                    int tempValue = 0;
                    byte[] bufferBytes = new byte[1024];
                    int tempByte;
                    while ((tempByte = httpResponseStream.Read(bufferBytes, 0, bufferBytes.Length)) > 0)
                    {
                        // On cancellation the streams are closed before the partial file is
                        // deleted, since an open FileStream would block the delete; e.Cancel is
                        // set and no Result is assigned.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            httpResponseStream.Close();
                            httpWebResponse.Close();
                            fileStream.Close();
                            try
                            {
                                FileInfo fi = new FileInfo(arguments["LocalPath"].ToString());
                                if (fi.Exists)
                                {
                                    fi.Delete();
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                                log.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                                string md = ex.Message;
                                resInfo.IsDownload = false;
                                resInfo.errorMsg = ex.Message;
                            }
                            return;
                        }
                        allByte += tempByte;
                        fileStream.Write(bufferBytes, 0, tempByte);
                        // Percent of bytes received, e.g. 2048 of 4096 bytes gives (2048 / 4096) *
                        // 100 = 50.
                        tempValue = fileSize > 0 ? (int)((allByte / fileByte) * 100) : 0;
                        btnText = "已下载:" + FileUtils.FmtFileSize(allByte) + "/" + fileSizeStr;
                        worker.ReportProgress(tempValue, btnText);
                    }
                    httpResponseStream.Close();
                    httpWebResponse.Close();
                    fileStream.Close();
                    resInfo.IsDownload = true;
                }
                catch (Exception ex)
                {
                    // Each stream is closed only if it was opened, because the exception can come
                    // from any step before or during the copy.
                    if (httpResponseStream != null) httpResponseStream.Close();
                    if (httpWebResponse != null) httpWebResponse.Close();
                    if (fileStream != null) fileStream.Close();
                    ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    log.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                    string md = ex.Message;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = ex.Message;
                }
                e.Result = resInfo;
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                resInfo.IsDownload = false;
                e.Result = resInfo;
                resInfo.errorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread and copies the worker's percent and status text into the progress
        /// dialog.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fpb.progressBarX1.Value = e.ProgressPercentage;
            fpb.progressBarX1.Text = e.ProgressPercentage + "%";
            fpb.labelInitInfo.Text = (string)e.UserState;
        }

        /// <summary>
        /// Closes the progress dialog, then, unless the download was cancelled, records the file
        /// locally and opens it, or shows the error text when the download failed. If IsDownload is
        /// true but the file is not on disk, nothing further happens.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            fpb.Close();
            if (!e.Cancelled)
            {
                ResInfo resInfo = e.Result as ResInfo;
                if (resInfo.IsDownload)
                {
                    FileInfo fi = new FileInfo(resInfo.localPath);
                    if (fi.Exists)
                    {
                        // Keyed by fileKey, which holds the resource's ResId: an existing record
                        // gets isUpload reset to '0' and the file's new write time, otherwise a
                        // new "MY" record is inserted with size, time and the current course
                        // fields.
                        UserRes res = UserResDAL.get(resInfo.fileKey);
                        if (res != null)
                        {
                            // Single quotes in fileKey are doubled so the value stays inside its
                            // SQL string literal.
                            string sql = "UPDATE USER_RES_TABLE SET isUpload='0',LastWriteTime='" + fi.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss") + "' where fileKey='" + (resInfo.fileKey ?? "").Replace("'", "''") + "'";
                            UserResDAL.ExecuteNonQuery(sql);
                        }
                        else
                        {
                            resInfo.fileSize = fi.Length.ToString();
                            resInfo.LastWriteTime = fi.LastWriteTime.ToString("yyyy-MM-dd hh:mm:ss");
                            resInfo.fileClass = "MY";
                            UserResDAL.Insert(new UserRes
                            {
                                userAccount = LoginInfo.userInfo["userAccount"] + "",
                                fileKey = resInfo.fileKey,
                                fileName = resInfo.fileName,
                                fileExt = resInfo.fileExt,
                                fileClass = resInfo.fileClass,
                                resType = resInfo.resourceType,
                                versionId = LoginInfo.CourseInfo["versionId"] + "",
                                gradeId = LoginInfo.CourseInfo["gradeId"] + "",
                                courseId = LoginInfo.CourseInfo["courseId"] + "",
                                parentId = resInfo.parentId,
                                lastWriteTime = resInfo.LastWriteTime,
                                isUpload = "0",
                                isModified = "0",
                                fileSize = resInfo.fileSize
                            });
                        }
                        openFile(resInfo.localPath);
                    }
                }
                else
                {
                    FrmOkTip tip = new FrmOkTip();
                    tip.label1.Text = resInfo.errorMsg;
                    tip.Show();
                    return;
                }
            }
        }

        /// <summary>
        /// Column index 2 opens a row's resource and column index 3 deletes it; header clicks (row
        /// -1) are ignored.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int currentCol = e.ColumnIndex;
            if (currentCol == 2 && e.RowIndex != -1)
            {
                {
                    try
                    {

                        // Despite its name, resName holds the ResId; the local copy is named ResId
                        // plus "." plus the lower-cased extension, in a per-account folder under
                        // the application's directory.
                        String resName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                        String resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                        ResInfo resInfo = new ResInfo();
                        String localName = resName + "." + resType.ToLower();
                        string localPath = Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"]
                                    + "\\" + localName;
                        // Rejects any ResId or extension that would place the file outside the
                        // user's folder, such as one containing "..\"; the click then does
                        // nothing.
                        if (!IsInsideFolder(localPath, Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"]))
                        {
                            return;
                        }
                        resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                        resInfo.localPath = localPath;
                        resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                        resInfo.fileExt = resType;
                        resInfo.fileKey = resName;
                        resInfo.parentId = BBTPublic.parentId;
                        resInfo.resourceType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();

                        FileInfo fi = new FileInfo(localPath);
                        // An existing local copy is opened directly and no download is made.
                        if (fi.Exists)
                        {
                            openFile(localPath);
                            return;
                        }
                        string url = resInfo.fileUrl;
                        HttpDownLoader hd = new HttpDownLoader();
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("DownloadUrl", url);
                        dic.Add("LocalPath", localPath);
                        dic.Add("resInfo", resInfo);
                        dic.Add("fpb", fpb);
                        // Starts the download, then shows the progress dialog modally; the dialog
                        // stays up until worker_RunWorkerCompleted closes it.
                        worker.RunWorkerAsync(dic);
                        fpb = new FrmDownProgress();
                        fpb.worker = worker;
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            // Deletion asks for confirmation, covers the form with the overlay and sends the row's
            // ResId and speciesId, which holds the server RESOURCETYPE, to delWorker.
            if (currentCol == 3 && e.RowIndex != -1)
            {
                if (MessageBox.Show("确定要删除吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                cmd = new OpaqueCommand();
                cmd.ShowOpaqueLayer(this, 125, true, "删除中,请稍候...");
                cmd.isShow = true;
                ResInfo resInfo = new ResInfo();
                String resName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                String speciesId = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["speciesId"].Value.ToString();
                resInfo.fileKey = resName;
                resInfo.resourceType = speciesId;
                delWorker.RunWorkerAsync(resInfo);
            }
        }
        /// <summary>
        /// Both paths are made absolute, which resolves any "..", and a separator is appended to
        /// the base so that "users\abc" does not accept a path in "users\abcd". The comparison
        /// ignores case.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseDir)
        {
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Opens the file with whatever program the shell associates with it; a failure is logged
        /// and not shown to the user.
        /// </summary>
        private void openFile(string filePath)
        {
            try
            {
                Process.Start(new ProcessStartInfo(filePath));
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message, true);
                log.LogWriter(ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Shows the hand cursor over the two clickable action columns of data rows, matching the
        /// indexes used in dataGridView1_CellClick.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int currentCol = e.ColumnIndex;
            if (((currentCol == 3) || (currentCol == 2)) && e.RowIndex != -1)
            {
                dataGridView1.Cursor = Cursors.Hand;
            }
            else
            {
                dataGridView1.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the external scroll bar one row (SmallChange, 30 pixels) per wheel event and
        /// scrolls the grid to Value / 30. A Delta of exactly 120 scrolls up; any other delta,
        /// including a larger upward one, scrolls down. Near an end it steps by a single pixel
        /// instead.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!cmd.isShow)
            {
                if (e.Delta == 120)
                {
                    if ((vScrollBar1.Value - vScrollBar1.SmallChange) >= 0)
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
                    if ((vScrollBar1.Value + vScrollBar1.SmallChange) <= vScrollBar1.Maximum)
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
        }

        /// <summary>
        /// Turns the bar's pixel value into a first visible row, e.g. 95 / 30 gives row 3 with
        /// integer division.
        /// </summary>
        private void vScrollBar1_Scroll_1(object sender, ScrollEventArgs e)
        {
            dataGridView1.FirstDisplayedScrollingRowIndex = e.NewValue / dataGridView1.RowTemplate.Height;
            Application.DoEvents();
        }
        /// <summary>
        /// Posts the delete request for one resource; when the reply cannot be parsed, the
        /// exception is logged and an empty JObject is returned.
        /// </summary>
        private void delWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ResInfo resInfo = e.Argument as ResInfo;
            ServerHelper sh = new ServerHelper();

            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            Json param = new Json();
            param.Add("userId", LoginInfo.userInfo["userId"] + "");
            param.Add("resId", resInfo.fileKey);
            param.Add("resourceType", resInfo.resourceType);

            json.Add("Params", param);

            json.Add("AppId", BBTPublic.APPID_2);
            json.Add("Source", BBTPublic.APPID_Type);

            string resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL, json);

            JObject jo = new JObject();
            try
            {
                jo = JObject.Parse(resultJson);
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
            }
            e.Result = jo;
        }

        /// <summary>
        /// Status "0" means success: the overlay is hidden, BBTPublic.IsChanged is set, and the
        /// list reloads with the current search text. For an empty JObject the Status reads as "",
        /// so the failure branch runs and shows the message with an empty Msg.
        /// </summary>
        private void delWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            JObject jo = e.Result as JObject;
            string status = jo["Status"] + "";
            if ("0".Equals(status.Trim()))
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                BBTPublic.IsChanged = true;
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "删除成功!";
                fot.Show();
                InitDataGrid();
                lblNoRess.Visible = false;
                pForm.labelResCount.Visible = true;
                pForm.labelResCount.Text = "正在加载数据";
                pForm.progressBar1.Visible = true;
                findResName = txtResName.Text.Trim();
                loadDataWorker.RunWorkerAsync();
            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "对不起，请求异常:" + jo["Msg"];
                fot.Show();
            }
        }

        /// <summary>
        /// Uploads every file in resList. After a successful upload, each existing record with the
        /// same name and a case-insensitively equal extension is deleted on the server, so an
        /// overwrite is a new upload followed by removal of the old record. The result is true only
        /// if no upload returned false or threw.
        /// </summary>
        private void UploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ResInfo resInfo = new ResInfo();
            bool isAllComplected = true;
            foreach (ResInfo resf in this.resList)
            {
                try
                {
                    byte[] resultBytes;
                    bool flag = FileUploader.upload(resf.localPath, resf.fileName, "1", "1", out resultBytes);
                    if (!flag)
                    {
                        isAllComplected = false;
                    }
                    else
                    {
                        try
                        {
                            // Splits at the last dot, e.g. "notes.v2.docx" gives "notes.v2" and
                            // "docx". A name without a dot makes Substring throw; the inner catch
                            // logs it and the file still counts as uploaded.
                            string tempName = resf.fileName.Substring(0, resf.fileName.LastIndexOf("."));
                            string tempEx = resf.fileName.Substring(resf.fileName.LastIndexOf(".") + 1).ToLower();
                            foreach (JObject jobj in lessonList)
                            {
                                if ((jobj["ResName"] + "").Equals(tempName) && (jobj["ExtName"] + "").ToString().ToLower().Equals(tempEx.ToLower()))
                                {
                                    ServerHelper sh = new ServerHelper();

                                    Json json = new Json();
                                    json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                                    json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                                    Json param = new Json();
                                    param.Add("userId", LoginInfo.userInfo["userId"] + "");
                                    param.Add("resId", jobj["ResId"] + "");
                                    param.Add("resourceType", jobj["RESOURCETYPE"] + "");

                                    json.Add("Params", param);

                                    json.Add("AppId", BBTPublic.APPID_2);
                                    json.Add("Source", BBTPublic.APPID_Type);

                                    string resultJson = sh.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_DEL_MYRES_URL, json);

                                    // The reply is only parsed; its Status is not checked, so a
                                    // refused delete does not mark the upload as failed.
                                    JObject jo = JObject.Parse(resultJson);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            resInfo.IsDownload = false;
                            resInfo.errorMsg = ex.Message;
                            ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                            log.LogWriter(ex.Message, true);
                            log.LogWriter(ex.StackTrace, true);
                        }
                        resInfo.IsDownload = true;
                    }
                }
                catch (Exception ex)
                {
                    isAllComplected = false;
                    resInfo.IsDownload = false;
                    resInfo.errorMsg = ex.Message;
                    ErrorLog.LogText log = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    log.LogWriter(ex.Message, true);
                    log.LogWriter(ex.StackTrace, true);
                }
            }
            e.Result = isAllComplected;
        }

        /// <summary>
        /// Either way the overlay is hidden. On success BBTPublic.IsChanged is set and the list
        /// reloads with the search cleared, so the new file appears whatever filter was active.
        /// </summary>
        private void UploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isAllComplected = (bool)e.Result;
            if (isAllComplected)
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "上传成功!";
                BBTPublic.IsChanged = true;
                fot.Show();
                lblNoRess.Visible = false;
                pForm.labelResCount.Visible = true;
                pForm.labelResCount.Text = "正在加载数据";
                pForm.progressBar1.Visible = true;
                InitDataGrid();
                findResName = "";
                loadDataWorker.RunWorkerAsync();
            }
            else
            {
                cmd.isShow = false;
                cmd.HideOpaqueLayer();
                FrmOkTip fot = new FrmOkTip();
                fot.label1.Text = "上传失败，请重试!";
                fot.Show();
            }
        }

        private void FrmMyRes_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// resList is emptied before FrmUpload opens with this form, so after an OK the upload
        /// worker sends only what is in the list at that point.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            FrmUpload frm = new FrmUpload(this);
            resourceType = "1";
            this.resList = new List<ResInfo>();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                cmd = new OpaqueCommand();
                cmd.isShow = true;
                cmd.ShowOpaqueLayer(this, 125, true, "正在上传，请稍候");
                UploadWorker.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Same flow as btnUpload_Click, reached from the empty-list prompt; only the overwrite
        /// question is worded differently.
        /// </summary>
        private void lblNoRess_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "文档文件|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps|视频文件|*.mp4;*.mp3;*.mpg;*.wam;*.wav;*.3gp;*.wmv;*.rm;*.rmvb;*.asf;*.avi;|图片文件|*.jpg; *.jpeg;*.bmp;*.png;*.gif;|所有文件(*.*)|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.txt;*.wps;*.jpg;*.png;*.gif;*.bmp;*.mp3;*.mp4;*.rm;*.rmvb;*.avi;*.asf;*.swf;*.flv;*.rar;*.zip;*.dps;*.pdf;*.et;*.dat;*.wmv;*.wav;*.mov;*.vob;";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.resList = new List<ResInfo>();
                foreach (String file in ofd.FileNames)
                {
                    ResInfo resInfo = new ResInfo();
                    resInfo.localPath = file;
                    resInfo.fileName = file.Substring(file.LastIndexOf("\\") + 1);
                    this.resList.Add(resInfo);
                }
                bool isExist = false;
                string exstName = "";
                foreach (JObject jo in lessonList)
                {
                    string resName = jo["ResName"] + "." + jo["ExtName"].ToString().ToLower();
                    foreach (ResInfo res in this.resList)
                    {
                        if (resName.Equals(res.fileName))
                        {
                            isExist = true;
                            exstName = resName;
                        }
                    }
                }
                if (isExist)
                {
                    if (MessageBox.Show("《" + exstName + "》已经存在,要覆盖吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                cmd = new OpaqueCommand();
                cmd.isShow = true;
                cmd.ShowOpaqueLayer(this, 125, true, "正在上传，请稍候");

                UploadWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Clicking the header of column index 4 sorts by the hidden seq column instead. The first
        /// click gives descending order, later clicks alternate between the two directions, and if
        /// another column was sorted, the first click gives ascending.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                if (dataGridView1.SortedColumn == null)
                {
                    dataGridView1.Sort(dataGridView1.Columns["seq"], ListSortDirection.Descending);
                }
                else
                {
                    if (dataGridView1.SortedColumn.Name == "seq")
                    {
                        if (dataGridView1.SortOrder == SortOrder.Descending)
                        {
                            dataGridView1.Sort(dataGridView1.Columns["seq"], ListSortDirection.Ascending);
                        }
                        else if (dataGridView1.SortOrder == SortOrder.Ascending)
                        {
                            dataGridView1.Sort(dataGridView1.Columns["seq"], ListSortDirection.Descending);
                        }
                    }
                    else
                    {
                        dataGridView1.Sort(dataGridView1.Columns["seq"], ListSortDirection.Ascending);
                    }
                }
            }
        }
        /// <summary>
        /// Double-clicking a data row outside columns 2 and 3 opens or downloads the resource, the
        /// same way dataGridView1_CellClick does for column 2; the two action columns are excluded
        /// because single clicks already handle them.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int currentCol = e.ColumnIndex;
            if ((currentCol == 2 || currentCol == 3) || e.RowIndex == -1)
                return;

            {
                {
                    try
                    {

                        String resName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ResId"].Value.ToString();
                        String resType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resType"].Value.ToString();
                        ResInfo resInfo = new ResInfo();
                        String localName = resName + "." + resType.ToLower();
                        string localPath = Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"]
                                    + "\\" + localName;
                        if (!IsInsideFolder(localPath, Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"]))
                        {
                            return;
                        }
                        resInfo.fileName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resName"].Value.ToString();
                        resInfo.localPath = localPath;
                        resInfo.fileUrl = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["fileUrl"].Value.ToString();
                        resInfo.fileExt = resType;
                        resInfo.fileKey = resName;
                        resInfo.parentId = BBTPublic.parentId;
                        resInfo.resourceType = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["resClass"].Value.ToString();

                        FileInfo fi = new FileInfo(localPath);
                        if (fi.Exists)
                        {
                            openFile(localPath);
                            return;
                        }
                        string url = resInfo.fileUrl;
                        HttpDownLoader hd = new HttpDownLoader();
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("DownloadUrl", url);
                        dic.Add("LocalPath", localPath);
                        dic.Add("resInfo", resInfo);
                        dic.Add("fpb", fpb);
                        worker.RunWorkerAsync(dic);
                        fpb = new FrmDownProgress();
                        fpb.progressText = "正在下载资源,请稍候...";
                        fpb.ShowDialog();
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
