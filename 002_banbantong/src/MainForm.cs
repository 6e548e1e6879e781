/*
 * Part of the main form that fetches one course's teaching resources and shows them a page at a
 * time, either as list rows or as icon tiles. loadLessonList posts the same request four times,
 * changing only the species filter, and stores each result list with a marker object at its head.
 * It then appends all four lists into the shared lessonList. InitLessonRows pages through that
 * list, drawing a group header wherever it meets a marker. The background-load completion handler
 * picks list or icon view from bbtConfig.viewMode and lessonFlag; the icon path hands off to
 * backgroundWorker1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using banbantong.tool;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using banbantong.Settings;
using System.Diagnostics.Eventing.Reader;
namespace banbantong
{ 
	public partial class MainForm : Form
	{   
        /// <summary>
        /// Fills TeachKjList, TeachXtList, TeachTzList and TeachJAList from the server, then
        /// appends them in that order to lessonList and sets lessonTotal. Any empty or "01" reply
        /// ends the method at once. In that case lessonList gets nothing new, and the lists fetched
        /// before the failure keep their new contents.
        /// </summary>
        internal void loadLessonList(string courseListId, int pageno, int pagesize)
        {
            ServerHelper helper = new ServerHelper();

            Json jsonBody = new Json();

            // "hh" is the 12-hour hour with no AM/PM marker, so 14:05:09 and 02:05:09 give the
            // same hour digits in both StreamingNo and TimeStamp.
            jsonBody.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            jsonBody.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json ParamsBody = new Json();
            String custId = LoginInfo.CourseInfo["versionId"].ToString();

            // The version, grade and course come from the static LoginInfo, so this must run after
            // those values have been set.
            ParamsBody.Add("versionId", LoginInfo.versionId.ToString());
            ParamsBody.Add("gradeId", LoginInfo.gradeId.ToString());
            ParamsBody.Add("courseId", LoginInfo.courseId.ToString());
            ParamsBody.Add("courseListId", courseListId);

            // First of four species filters; the later requests only swap this value to T003, T004
            // and T12.
            ParamsBody.Add("speciesId", "T01,T002;");
            ParamsBody.Add("custId", LoginInfo.schoolId);
            ParamsBody.Add("provinceCode", LoginInfo.provinceCode);
            // One request asks for up to 1000 items on page 1; paging happens on the client, in
            // InitLessonRows over lessonList.
            ParamsBody.Add("limit", 1000);
            ParamsBody.Add("pageNum", 1);
            ParamsBody.Add("isCountSize", "1");


            // ParamsBody is nested under "Params", next to the AppId and Source values from
            // BBTPublic.
            jsonBody.Add("Params", ParamsBody);
            jsonBody.Add("AppId", BBTPublic.APPID_2);
            jsonBody.Add("Source", BBTPublic.APPID_Type);

            String json = jsonBody.Value;


            // The reply is raw text: an empty string or the literal "01" is treated as a failed
            // call before any JSON parsing is tried.
            string rs = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, jsonBody);

            if (string.IsNullOrEmpty(rs))
            {
                return;
            }
            if (rs == "01")
            {
                return;
            }

            var jsonData = JsonConvert.DeserializeObject(rs);
            JObject jsonResult = JObject.Parse(rs);
            string statusCode = jsonResult["Status"].ToString();


            // Only Status "0" replaces the list; any other status leaves the field holding its
            // earlier array, and the marker below is still inserted into it.
            if ("0".Equals(statusCode.Trim()))
            {
                //开始
                TeachKjList = (JArray)jsonResult["Result"];
            }

            // This marker has empty fields and SpeciesId "KJ". InitLessonRows treats it as the
            // courseware group header rather than a resource. That is also why the group total
            // there is Count - 1.
            JObject jObjectKJ = new JObject(
                        new JProperty("ResId", ""),
                        new JProperty("ResName", ""),
                        new JProperty("FileUrl", ""),
                        new JProperty("CreateTime", ""),
                        new JProperty("IconUrl", ""),
                        new JProperty("ExtName", ""),
                        new JProperty("ResSource", ""),
                        new JProperty("ResSourceName", ""),
                        new JProperty("SpeciesId", "KJ"));

            // Inserting at index 0 makes the header come first, so once the lists are concatenated
            // each group's header sits directly above its own items.
            TeachKjList.Insert(0, jObjectKJ);


            // Second pass: the same helper and jsonBody are posted again with only speciesId
            // changed, and the reply feeds TeachXtList.
            ParamsBody["speciesId"] = "T01,T003;";
            json = jsonBody.Value;
            rs = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, jsonBody);
            if (string.IsNullOrEmpty(rs))
            {
                return;
            }

            if (rs == "01")
            {
                return;
            }

            jsonData = JsonConvert.DeserializeObject(rs);
            jsonResult = JObject.Parse(rs);

            statusCode = jsonResult["Status"].ToString();

            // Same status rule as the first request: a non-"0" status keeps TeachXtList's previous
            // array.
            if ("0".Equals(statusCode.Trim()))
            {
                //开始

                TeachXtList = (JArray)jsonResult["Result"];
            }


            // The exercise-group header is marked by SpeciesId "XT"; InitLessonRows labels it 习题.
            JObject jObjectXT = new JObject(
                           new JProperty("ResId", ""),
                        new JProperty("ResName", ""),
                        new JProperty("FileUrl", ""),
                        new JProperty("CreateTime", ""),
                        new JProperty("IconUrl", ""),
                        new JProperty("ExtName", ""),
                        new JProperty("ResSource", ""),
                        new JProperty("ResSourceName", ""),
                        new JProperty("SpeciesId", "XT"));

            TeachXtList.Insert(0, jObjectXT);

            // Third pass, for the extension resources that fill TeachTzList.
            ParamsBody["speciesId"] = "T01,T004;";
            json = jsonBody.Value;
            rs = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, jsonBody);
            if (string.IsNullOrEmpty(rs))
            {
                return;
            }

            if (rs == "01")
            {
                return;
            }

            jsonData = JsonConvert.DeserializeObject(rs);
            jsonResult = JObject.Parse(rs);

            statusCode = jsonResult["Status"].ToString();

            if ("0".Equals(statusCode.Trim()))
            {
                //开始

                TeachTzList = (JArray)jsonResult["Result"];
            }


            // Unlike the KJ and XT markers, this one and the JA marker also carry an empty ResSize
            // field.
            JObject jObjectTZZY = new JObject(
                            new JProperty("ResId", ""),
                        new JProperty("ResName", ""),
                        new JProperty("FileUrl", ""),
                        new JProperty("CreateTime", ""),
                        new JProperty("IconUrl", ""),
                        new JProperty("ExtName", ""),
                        new JProperty("ResSize", ""),
                        new JProperty("ResSource", ""),
                        new JProperty("ResSourceName", ""),
                         new JProperty("SpeciesId", "TZZY"));

            TeachTzList.Insert(0, jObjectTZZY);

            // Fourth pass, for the guided-study items that fill TeachJAList.
            ParamsBody["speciesId"] = "T01,T12;";
            json = jsonBody.Value;
            rs = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_TEACHING_RES_URL, jsonBody);
            if (string.IsNullOrEmpty(rs))
            {
                return;
            }

            if (rs == "01")
            {
                return;
            }

            jsonData = JsonConvert.DeserializeObject(rs);
            jsonResult = JObject.Parse(rs);

            statusCode = jsonResult["Status"].ToString();

            if ("0".Equals(statusCode.Trim()))
            {
                //开始
                TeachJAList = (JArray)jsonResult["Result"];
            }
            // The "JA" marker. InitLessonRows adds its header control only when TeachJAList holds
            // more than this marker.
            JObject jObjectJA = new JObject(
                          new JProperty("ResId", ""),
                        new JProperty("ResName", ""),
                        new JProperty("FileUrl", ""),
                        new JProperty("CreateTime", ""),
                        new JProperty("IconUrl", ""),
                        new JProperty("ExtName", ""),
                        new JProperty("ResSize", ""),
                        new JProperty("ResSource", ""),
                        new JProperty("ResSourceName", ""),
                         new JProperty("SpeciesId", "JA"));

            TeachJAList.Insert(0, jObjectJA);

            // The order of these four loops sets the display order: courseware, exercises,
            // extensions, then guided study. Entries are appended to whatever lessonList already
            // holds.
            foreach (JObject item in TeachKjList)//授课课件
            {
                JObject jResource = (JObject)item;
                lessonList.Add(jResource);
            }

            foreach (JObject item in TeachXtList)//授课习题
            {
                JObject jResource = (JObject)item;
                lessonList.Add(jResource);
            }

            foreach (JObject item in TeachTzList)//授课拓展
            {
                JObject jResource = (JObject)item;
                lessonList.Add(jResource);
            }

            foreach (JObject item in TeachJAList)//授课导学案
            {
                JObject jResource = (JObject)item;
                lessonList.Add(jResource);
            }

            // Includes the four markers. For example, server lists of 5, 3, 0 and 2 items become
            // 6, 4, 1 and 3 entries, giving lessonTotal 14; the paging in InitLessonRows bounds
            // endIndex by this value.
            this.lessonTotal = TeachKjList.Count + TeachXtList.Count + TeachTzList.Count + TeachJAList.Count;

        }

        /// <summary>
        /// Runs when the data-loading worker finishes and sets up the view for the current
        /// lessonFlag. The flags are "teach", "my", "quyu", "xiaoben" and "class". In list view it
        /// resets paging and draws page 1. In icon view it clears the tile list, configures
        /// panelTop1 and starts backgroundWorker1 with the flag string as its argument.
        /// </summary>
        private void workerLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // "teach" is compared with ==, while the other flags use Equals; a null lessonFlag
                // therefore passes this test and then throws in the "my" check, landing in the
                // catch.
                if (this.lessonFlag == "teach")
                {
                    if (banbantong.Settings.bbtConfig.viewMode.Equals("list"))
                    {
                        InitPageValue();
                        // Teach list view goes through the pager's label-click handler with a null
                        // event argument instead of calling a row builder directly.
                        this.pageEx1_LabelClick(pageEx1, null);
                    }
                    else
                    {
                        // Teach and "my" icon views sit at y 85, leaving room for the visible
                        // panelTop1 filter bar; the other flags hide that bar and use y 51.
                        panelIconList.Location = new Point(14, 85);
                        panelIconList.Visible = true;
                        panelList.Visible = false;
                        // A fresh JArray is assigned before the worker starts, so tiles from the
                        // previous view cannot leak into Icon_LessonList.
                        this.Icon_LessonList = new JArray();
                        panelIconList.Controls.Clear();
                        panelTop1.Visible = true;
                        panelTop1.resType = "jc";
                        panelTop1.resClass = "all";
                        panelTop1.CreateItems();
                        // RunWorkerAsync throws InvalidOperationException if backgroundWorker1 is
                        // still busy; that exception would end in the catch below.
                        this.backgroundWorker1.RunWorkerAsync("teach");

                    }
                }
                if (lessonFlag.Equals("my"))
                {
                    if (banbantong.Settings.bbtConfig.viewMode.Equals("list"))
                    {
                        panelList.Visible = true;
                        panelIconList.Visible = false;
                        InitPageValue();
                        InitMyLessonRows(1);
                    }
                    else
                    {
                        panelIconList.Location = new Point(14, 85);
                        panelIconList.Visible = true;
                        panelList.Visible = false;
                        this.Icon_LessonList = new JArray();
                        panelIconList.Controls.Clear();
                        panelTop1.Visible = true;
                        panelTop1.resType = "my";
                        // Only the "my" view turns on panelTop1's upload button; quyu, xiaoben and
                        // class set it to false explicitly.
                        panelTop1.uploadVisible = true;
                        panelTop1.resClass = "all";
                        panelTop1.CreateItems();
                        this.backgroundWorker1.RunWorkerAsync("my");

                    }
                }

                if (lessonFlag.Equals("quyu"))
                {
                    if (banbantong.Settings.bbtConfig.viewMode.Equals("list"))
                    {
                        panelList.Visible = true;
                        panelIconList.Visible = false;
                        InitPageValue();
                        InitQuYuRows(1);
                    }
                    else
                    {
                        panelIconList.Location = new Point(14, 51);
                        panelIconList.Visible = true;
                        panelList.Visible = false;
                        this.Icon_LessonList = new JArray();
                        panelIconList.Controls.Clear();
                        panelTop1.Visible = false;
                        panelTop1.resType = "quyu";
                        panelTop1.uploadVisible = false;
                        panelTop1.resClass = "all";
                        panelTop1.CreateItems();
                        this.backgroundWorker1.RunWorkerAsync("quyu");

                    }
                }

                if (lessonFlag.Equals("xiaoben"))
                {
                    if (banbantong.Settings.bbtConfig.viewMode.Equals("list"))
                    {
                        panelList.Visible = true;
                        panelIconList.Visible = false;
                        InitPageValue();
                        InitXiaoBenRows(1);
                    }
                    else
                    {
                        panelIconList.Location = new Point(14, 51);
                        panelIconList.Visible = true;
                        panelList.Visible = false;
                        this.Icon_LessonList = new JArray();
                        panelIconList.Controls.Clear();
                        panelTop1.Visible = false;
                        panelTop1.resType = "xiaoben";
                        panelTop1.uploadVisible = false;
                        panelTop1.resClass = "all";
                        panelTop1.CreateItems();
                       
                        this.backgroundWorker1.RunWorkerAsync("xiaoben");

                    }
                }

                if (lessonFlag.Equals("class"))
                {
                    if (banbantong.Settings.bbtConfig.viewMode.Equals("list"))
                    {
                        panelList.Visible = true;
                        panelIconList.Visible = false;
                        InitPageValue();
                        InitClassRows(1);
                    }
                    else
                    {

                        panelIconList.Location = new Point(14, 51);
                        panelIconList.Visible = true;
                        panelList.Visible = false;
                        this.Icon_LessonList = new JArray();
                        panelIconList.Controls.Clear();
                        panelTop1.Visible = false;
                        panelTop1.resType = "class";
                        panelTop1.uploadVisible = false;
                        panelTop1.resClass = "all";
                        panelTop1.CreateItems();
                        
                        panelIconList.Location = new Point(14, 51);
                        this.backgroundWorker1.RunWorkerAsync("class");

                    }
                }
            }
            catch (Exception)
            {
                progressForm.Close();
            }
            // Select returns focus to the main form before the progress form is released.
            this.Select();
            progressForm.Dispose();
        }

        /// <summary>
        /// Draws one page of lessonList into panelList in the teaching view. Marker entries become
        /// LessonGroup headers and all other entries become clickable LessonRow controls, stacked
        /// top to bottom.
        /// </summary>
        private void InitLessonRows(int pageno)
        {
            panelList.Controls.Clear();
            locationY = 0;

            // beginIndex is (pageno - 1) * lessonPageSize, and the pageno 1 branch gives the same
            // 0. endIndex is the smaller of pageno * lessonPageSize and lessonTotal. Example: 45
            // entries, page size 20, page 3 gives indexes 40 to 44.
            if (pageno == 1)
            {
                beginIndex = 0;
            }
            else
            {
                beginIndex = (pageno - 1) * lessonPageSize;
            }

            if (pageno == 1)
            {
                if (lessonTotal > lessonPageSize) endIndex = lessonPageSize;
                else endIndex = lessonTotal;
            }
            else
            {
                if (lessonTotal > (lessonPageSize * pageno)) endIndex = lessonPageSize * pageno;
                else endIndex = lessonTotal;
            }

            for (int i = beginIndex; i < endIndex; i++)
            {
                string subjectId = lessonList[i]["SpeciesId"].ToString();
                // A SpeciesId of KJ, XT, TZZY or JA marks one of the headers inserted by
                // loadLessonList; all other values are drawn as resource rows.
                if (subjectId.Equals("KJ") || subjectId.Equals("XT") || subjectId.Equals("TZZY") || subjectId.Equals("JA"))
                {
                    LessonGroup group1 = new LessonGroup();
                    if (subjectId.Equals("KJ"))
                    {
                        group1.groupName = "课件";
                        // Count - 1 leaves out the marker itself, so a list holding the marker
                        // plus 5 items shows a total of 5.
                        group1.Total = (TeachKjList.Count - 1).ToString();

                    }

                    if (subjectId.Equals("XT"))
                    {
                        group1.groupName = "习题";
                        group1.Total = (TeachXtList.Count - 1).ToString();
                    }

                    if (subjectId.Equals("TZZY"))
                    {
                        group1.groupName = "拓展";
                        group1.Total = (TeachTzList.Count - 1).ToString();
                    }

                    if (subjectId.Equals("JA"))
                    {

                        // The guided-study header appears only when that list holds real items.
                        // When it is skipped, locationY still advances below, so the slot stays
                        // empty.
                        if (TeachJAList.Count > 1)
                        {
                            group1.groupName = "导学案";
                            group1.Total = (TeachJAList.Count - 1).ToString();
                            group1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                       | System.Windows.Forms.AnchorStyles.Right)));
                            group1.groupBackColor = System.Drawing.Color.Empty;

                            group1.groupSelectedBackColor = System.Drawing.Color.Empty;
                            group1.Size = new System.Drawing.Size(panelList.Width, lessonRowHeight);
                            group1.Location = new System.Drawing.Point(locationX, locationY);
                            group1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                            group1.resClassVisible = true;
                            group1.sizeVisible = true;
                            panelList.Controls.Add(group1);
                        }

                    }
                    else
                    {
                        group1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                       | System.Windows.Forms.AnchorStyles.Right)));
                        group1.groupBackColor = System.Drawing.Color.Empty;
                        group1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                        group1.groupSelectedBackColor = System.Drawing.Color.Empty;
                        group1.Size = new System.Drawing.Size(panelList.Width, lessonRowHeight);
                        group1.Location = new System.Drawing.Point(locationX, locationY);
                        group1.resClassVisible = true;
                        group1.sizeVisible = true;
                        panelList.Controls.Add(group1);
                    }

                }
                else
                {
                    LessonRow row = new LessonRow();
                    // On primary screens 1024 pixels wide or less, names longer than 15 characters
                    // go through GetSubString with 15; wider screens show the full name.
                    if (Screen.PrimaryScreen.Bounds.Width <= 1024)
                    {
                        if (string.IsNullOrEmpty(lessonList[i]["ResName"].ToString()))
                        {
                            row.lessonName = "";
                        }
                        else
                        {
                            if (lessonList[i]["ResName"].ToString().Length > 15)
                            {
                                row.lessonName = GetSubString(lessonList[i]["ResName"].ToString(), 15);
                            }
                            else
                            {
                                row.lessonName = lessonList[i]["ResName"].ToString();
                            }
                        }
                    }
                    else
                    {
                        row.lessonName = lessonList[i]["ResName"].ToString();
                    }

                    // ResSize is read on every resource row, so each server item is expected to
                    // carry that field.
                    row.fileSize = lessonList[i]["ResSize"].ToString();
                    row.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    row.Size = new System.Drawing.Size(panelList.Width, lessonRowHeight);
                    row.Location = new System.Drawing.Point(locationX, locationY);
                    // ResSourceName fills the row's resource-class label; an empty value is passed
                    // on as "".
                    if (string.IsNullOrEmpty(lessonList[i]["ResSourceName"].ToString()))
                    {
                        row.resClass = "";
                    }
                    else
                    {
                        row.resClass = lessonList[i]["ResSourceName"].ToString();
                    }
                    // Both DownClick and LabelDoubleClick go to labelDoubleClick, so those two
                    // actions behave the same in this view.
                    row.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                    row.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                    row.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                    row.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                    row.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                    row.AddClick += new LessonRow.AddClickEventHandler(AddClick);
                    // Tag holds the lessonList entry itself, which is how the click handlers find
                    // the resource behind a row.
                    row.Tag = lessonList[i];
                    row.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                    panelList.Controls.Add(row);
                }
                // The step is a fixed 34 pixels here, while each row's height is lessonRowHeight;
                // InitMyLessonRows steps by lessonRowHeight instead.
                locationY += 34;
            }
        }

        /// <summary>
        /// Draws one page of Icon_LessonList as LargeView tiles in panelIconList. Called off the UI
        /// thread, it uses Invoke to run itself again on the UI thread and blocks until that
        /// finishes. Paging mirrors InitLessonRows but uses the Icon_ fields, and Icon_Total is
        /// refreshed from the list size first.
        /// </summary>
        private void InitLessonRows_Icon(int pageno)
        {
            if (this.InvokeRequired) // 不是从UI线程过来的
            {
                this.Invoke((MethodInvoker)delegate // 在UI线程执行    
                {
                    InitLessonRows_Icon(pageno);
                });
            }
            else
            {
                panelIconList.Controls.Clear();


                Icon_Total = Icon_LessonList.Count;
                if (pageno == 1)
                {
                    Icon_Begin = 0;
                }
                else
                {
                    Icon_Begin = (pageno - 1) * Icon_PageSize;
                }

                if (pageno == 1)
                {
                    // On page 1 the end is capped at Icon_PageSize or the list length. For later
                    // pages it is the smaller of Icon_PageSize * pageno and Icon_Total. Example:
                    // 30 tiles, 12 per page, page 3 covers indexes 24 to 29.
                    if (Icon_Total > Icon_PageSize) Icon_End = Icon_PageSize;
                    else Icon_End = Icon_LessonList.Count;
                }
                else
                {
                    if (Icon_Total > (Icon_PageSize * pageno)) Icon_End = Icon_PageSize * pageno;
                    else Icon_End = Icon_Total;
                }

                for (int i = Icon_Begin; i < Icon_End; i++)
                {
                    // No location is set on the tiles, so their placement is left to
                    // panelIconList's layout.
                    LargeView row = new banbantong.tool.LargeView(); // 创建行控件 
                    row.resName = Icon_LessonList[i]["ResName"].ToString();
                    row.Tag = Icon_LessonList[i];
                    row.OpenClick += new LargeView.OpenClickEventHandler(OpenClick);
                    row.PicClick += new LargeView.PicClickEventHandler(PicClick);
                    row.DownClick += new LargeView.DownClickEventHandler(DownClick);
                    // Teaching-view tiles offer add-to-my-resources. InitMyLessonList_Icon wires
                    // delete instead and hides the add button.
                    row.AddMyResClick += new LargeView.AddMyResClickEventHandler(IconAddMyRes);
                    row.ShareClassClick += new LargeView.ShareClassClickEventHandler(ShareClassClick);
                    row.ShareXbClick += new LargeView.ShareXbClickEventHandler(ShareXbClick);
                    row.picUrl = Icon_LessonList[i]["IconUrl"].ToString();
                    panelIconList.Controls.Add(row);
                }
            }


        }

        /// <summary>
        /// Draws one page of lessonList in the "my resources" view, choosing header or row from the
        /// RESOURCETYPE field. Several headers get upload buttons, and local recordings start a
        /// background status check. Afterwards it resets lessonTotal to the full list length.
        /// </summary>
        private void InitMyLessonRows(int pageno)
        {

            // The white background is set here only; InitLessonRows leaves panelList's colour as
            // it is.
            panelList.BackColor = Color.White;

            panelList.Controls.Clear();
            locationY = 0;

            // Same bounds as InitLessonRows: page 1 starts at 0; page n starts at (n - 1) *
            // lessonPageSize and stops at the smaller of n * lessonPageSize and lessonTotal.
            if (pageno == 1)
            {
                beginIndex = 0;
            }
            else
            {
                beginIndex = (pageno - 1) * lessonPageSize;
            }

            if (pageno == 1)
            {
                if (lessonTotal > lessonPageSize) endIndex = lessonPageSize;
                else endIndex = lessonTotal;
            }
            else
            {
                if (lessonTotal > (lessonPageSize * pageno)) endIndex = lessonPageSize * pageno;
                else endIndex = lessonTotal;
            }
            for (int i = beginIndex; i < endIndex; i++)
            {
                string subjectId = lessonList[i]["RESOURCETYPE"].ToString();


                // These eight RESOURCETYPE values are treated as group headers; anything else,
                // including "9", is a resource row.
                if (subjectId.Equals("KJ") || subjectId.Equals("XT") || subjectId.Equals("JA") || subjectId.Equals("LP") || subjectId.Equals("TZ") || subjectId.Equals("DXA") || subjectId.Equals("TEST") || subjectId.Equals("DZKB"))
                {
                    LessonGroup group1 = new LessonGroup();

                    if (subjectId.Equals("DZKB"))
                    {
                        group1.groupName = "电子课本";
                        // Like the teaching view, each total subtracts one for the list's own
                        // marker entry.
                        group1.Total = (MyDzkbList.Count - 1).ToString();
                        group1.uploadVisible = true;
                        // The textbook, teaching-resource and micro-lesson headers each get an
                        // upload button, wired to uploadDzkb_Click, upload_Click and
                        // upload_Click_2 respectively.
                        group1.UploadClick += new LessonGroup.UploadEventHandler(uploadDzkb_Click);
                    }
                    if (subjectId.Equals("KJ"))
                    {
                        group1.groupName = "课件";
                        group1.Total = (MyKjList.Count - 1).ToString();
                    }

                    if (subjectId.Equals("XT"))
                    {
                        group1.groupName = "习题";
                        group1.Total = (MyXtList.Count - 1).ToString();
                    }

                    if (subjectId.Equals("TEST"))
                    {
                        group1.groupName = "课堂练习";
                        group1.Total = (MyTestList.Count - 1).ToString();
                    }

                    if (subjectId.Equals("JA"))
                    {
                        group1.groupName = "授课资源";
                        // This header's total adds four lists and subtracts one. With 3, 2, 2 and
                        // 1 entries it shows 7.
                        group1.Total = (MyJaList.Count + MyKjList.Count + MyXtList.Count + MyTzList.Count - 1).ToString();
                        group1.uploadVisible = true;
                        group1.UploadClick += new LessonGroup.UploadEventHandler(upload_Click);
                    }

                    if (subjectId.Equals("DXA"))
                    {
                        group1.groupName = "导学案";
                        group1.Total = (MyDxaList.Count - 1).ToString();
                    }
                    if (subjectId.Equals("LP"))
                    {
                        group1.groupName = "我的微课";
                        group1.Total = (MyLpList.Count - 1).ToString();
                        group1.uploadVisible = true;
                        group1.UploadClick += new LessonGroup.UploadEventHandler(upload_Click_2);
                    }
                    if (subjectId.Equals("TZ"))
                    {
                        group1.groupName = "拓展";
                        group1.Total = (MyTzList.Count - 1).ToString();
                    }

                    group1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                           | System.Windows.Forms.AnchorStyles.Right)));
                    group1.groupBackColor = System.Drawing.Color.Empty;

                    group1.sizeVisible = true;
                    group1.groupSelectedBackColor = System.Drawing.Color.Empty;
                    group1.Size = new System.Drawing.Size(panelList.Width, lessonRowHeight);
                    group1.Location = new System.Drawing.Point(locationX, locationY);
                    panelList.Controls.Add(group1);
                }
                else
                {
                    LessonRow row = new LessonRow(); // 创建行控件 
                    // Type "9" rows get the creation time appended as bare digits. A CreateTime in
                    // the form yyyy-MM-dd HH:mm:ss loses its spaces, colons and hyphens, giving
                    // "name(yyyyMMddHHmmss)", and it is not shortened on small screens.
                    if (lessonList[i]["RESOURCETYPE"].ToString().Equals("9"))
                    {
                        row.lessonName = lessonList[i]["ResName"].ToString() + "(" + lessonList[i]["CreateTime"].ToString().Replace(" ", "").Replace(":", "").Replace("-", "") + ")";
                    }
                    else
                    {
                        if (Screen.PrimaryScreen.Bounds.Width <= 1024)
                        {
                            if (string.IsNullOrEmpty(lessonList[i]["ResName"].ToString()))
                            {
                                row.lessonName = "";
                            }
                            else
                            {
                                if (lessonList[i]["ResName"].ToString().Length > 15)
                                {
                                    row.lessonName = GetSubString(lessonList[i]["ResName"].ToString(), 15);
                                }
                                else
                                {
                                    row.lessonName = lessonList[i]["ResName"].ToString();
                                }
                            }
                        }
                        else
                        {
                            row.lessonName = lessonList[i]["ResName"].ToString();
                        }
                    }
                    // Each local row shows a progress bar and gets its own cancellable
                    // BackgroundWorker, passed the row as its argument. Redrawing a page therefore
                    // starts new workers for those rows.
                    if ("local".Equals(lessonList[i]["IconUrl"].ToString()))
                    {
                        row.progressVisible = true;
                        System.ComponentModel.BackgroundWorker workerFlvState;
                        workerFlvState = new BackgroundWorker();
                        workerFlvState.WorkerSupportsCancellation = true;
                        workerFlvState.DoWork += new DoWorkEventHandler(flvState_DoWork);
                        workerFlvState.RunWorkerCompleted += new RunWorkerCompletedEventHandler(flvState_RunWorkerCompleted);
                        workerFlvState.RunWorkerAsync(row);
                    }
                    // Every non-header row other than a local recording marks IconUrl "myres" in the
                    // shared lessonList entry. Row.Tag points at the same JObject, so the click
                    // handlers see "myres", and a local recording's "local" (its file in live_screen).
                    if (!"local".Equals(lessonList[i]["IconUrl"].ToString())) lessonList[i]["IconUrl"] = "myres";
                    // ResSize is read for every row here, so each non-header entry is expected to
                    // have that field.
                    row.fileSize = lessonList[i]["ResSize"].ToString();
                    row.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    row.Size = new System.Drawing.Size(panelList.Width, lessonRowHeight);
                    row.Location = new System.Drawing.Point(locationX, locationY);
                    row.LabelClick += new LessonRow.LabelClickEventHandler(labelClick);
                    row.ShareClick += new LessonRow.ShareClickEventHandler(ShareClick);
                    // This view adds ShareXB_Click and DelClick; the teaching view wires AddClick
                    // instead and has no delete.
                    row.ShareXB_Click += new LessonRow.ShareXB_ClickEventHandler(ShareXB_Click);
                    row.DelClick += new LessonRow.DelClickEventHandler(labelDelClick);
                    row.DownLoadClick += new LessonRow.DownLoadClickEventHandler(labelDownLoadClick);
                    row.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(labelDoubleClick);
                    row.DownClick += new LessonRow.DownClickEventHandler(labelDoubleClick);
                    row.Tag = lessonList[i];
                    row.lessonImageLocation = lessonList[i]["ExtName"].ToString();
                    panelList.Controls.Add(row);
                }
                // Rows here step by lessonRowHeight, so rows and headers stack with no gaps.
                locationY += lessonRowHeight;
            }
            // Resetting lessonTotal to lessonList.Count after drawing means later page calls bound
            // endIndex by every loaded entry.
            lessonTotal = lessonList.Count;
        }

        /// <summary>
        /// Icon-view counterpart of InitMyLessonRows, with the same paging over Icon_LessonList. It
        /// has no InvokeRequired check, so callers must already be on the UI thread before it
        /// touches panelIconList.
        /// </summary>
        private void InitMyLessonList_Icon(int pageno)
        {
            panelIconList.Controls.Clear();

            Icon_Total = Icon_LessonList.Count;
            if (pageno == 1)
            {
                Icon_Begin = 0;
            }
            else
            {
                Icon_Begin = (pageno - 1) * Icon_PageSize;
            }

            if (pageno == 1)
            {
                if (Icon_Total > Icon_PageSize) Icon_End = Icon_PageSize;
                else Icon_End = Icon_LessonList.Count;
            }
            else
            {
                if (Icon_Total > (Icon_PageSize * pageno)) Icon_End = Icon_PageSize * pageno;
                else Icon_End = Icon_Total;
            }

            for (int i = Icon_Begin; i < Icon_End; i++)
            {
                LargeView row = new banbantong.tool.LargeView(); // 创建行控件 
                row.resName = Icon_LessonList[i]["ResName"].ToString();
                row.Tag = Icon_LessonList[i];
                row.OpenClick += new LargeView.OpenClickEventHandler(OpenClick);
                row.PicClick += new LargeView.PicClickEventHandler(PicClick);
                row.DownClick += new LargeView.DownClickEventHandler(DownClick);
                row.ShareClassClick += new LargeView.ShareClassClickEventHandler(ShareClassClick);
                row.ShareXbClick += new LargeView.ShareXbClickEventHandler(ShareXbClick);
                row.DelMyResClick += new LargeView.DelMyResClickEventHandler(IconDelClick);
                row.picUrl = Icon_LessonList[i]["IconUrl"].ToString();
                // My-resource tiles show the school-share and delete buttons and hide add, the
                // reverse of the teaching tiles' add-only setup.
                row.xbVisible = true;
                row.delVisible = true;
                row.addVisible = false;
                panelIconList.Controls.Add(row);
            }
        }
    }
}
