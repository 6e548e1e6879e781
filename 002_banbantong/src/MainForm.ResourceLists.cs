/*
 * Fetches the signed-in user's resources for one course list from the server, one request per
 * resource category, and flattens them into lessonList. It then renders one page of that list, or
 * of Icon_LessonList, into the form's panels. loadMyResList fills the per-category arrays
 * (MyJaList, MyKjList and the rest), mixes in local recordings from getLocalFlvList, and sets
 * lessonTotal. InitQuYuRows and InitXiaoBenRows page through lessonList using lessonTotal,
 * beginIndex, endIndex and locationY, so loadMyResList must run before them. The two icon
 * renderers page through Icon_LessonList and take its count themselves.
 */
namespace banbantong
{
    using banbantong.kthd;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends seven requests to the same endpoint, one after another, changing only resourceType
        /// each time: 2, 1, 3, 18, 4, 12, then 9. Each reply's Result array goes into its own
        /// field. After the last request, every category is appended to lessonList. A null or "01"
        /// reply at any step returns at once. Categories fetched before that step stay assigned,
        /// but nothing is appended to lessonList and lessonTotal keeps its previous value.
        /// </summary>
        private void loadMyResList(string courseListId, int pageno, int pagesize)
        {
            banbantong.ServerHelper serverHelper = new banbantong.ServerHelper();
            banbantong.Json Json1 = new banbantong.Json();
            // The outer envelope carries a streaming number and a timestamp, both built from the
            // current time in two formats. The actual query goes into Params below.
            Json1.Add("StreamingNo", System.DateTime.Now.ToString("yyyyMMddhhmmss"));
            Json1.Add("TimeStamp", System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            banbantong.Json Json2 = new banbantong.Json();
            // Each CourseInfo and userInfo value is read through ToString(). A missing key
            // therefore throws NullReferenceException before any request is sent.
            string versionId = LoginInfo.CourseInfo["versionId"].ToString();
            Json2.Add("versionId", LoginInfo.CourseInfo["versionId"].ToString());
            Json2.Add("gradeId", LoginInfo.CourseInfo["gradeId"].ToString());
            Json2.Add("courseId", LoginInfo.CourseInfo["courseId"].ToString());

            Json2.Add("courseListId", courseListId);
            Json2.Add("resourceType", "2");

            Json2.Add("userAccount", LoginInfo.userInfo["userAccount"].ToString());
            Json2.Add("custId", LoginInfo.schoolId);
            Json2.Add("provinceCode", LoginInfo.provinceCode);
            // The server is asked for up to 1000 items per category. The caller's pageno is passed
            // as pageNum.
            Json2.Add("limit", 1000);
            Json2.Add("pageNum", pageno);
            Json2.Add("isCountSize", "1");
            Json2.Add("AppId", banbantong.BBTPublic.APPID_2);
            Json2.Add("Source", banbantong.BBTPublic.APPID_Type);


            // Json2 is nested as Params. AppId and Source are sent both inside Params and at the
            // top level of the envelope.
            Json1.Add("Params", Json2);
            Json1.Add("AppId", banbantong.BBTPublic.APPID_2);
            Json1.Add("Source", banbantong.BBTPublic.APPID_Type);

            string requestJson = Json1.Value;
            // An empty reply or the literal "01" is treated as a failed call. JSON parsing happens
            // only after both checks pass.
            string PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status = jObject["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray = new Newtonsoft.Json.Linq.JArray();
            // Any Status other than "0" leaves MyJaList empty apart from the marker below.
            this.MyJaList = new Newtonsoft.Json.Linq.JArray();
            // Status is trimmed before it is compared with "0", so a value like " 0" still counts
            // as success.
            if ("0".Equals(status.Trim()))
            {
                this.MyJaList = (Newtonsoft.Json.Linq.JArray)jObject["Result"];
            }
            // Builds a placeholder row whose fields are empty strings and whose RESOURCETYPE is
            // "JA". It is inserted at index 0, so it comes before any server items, and it is
            // added even when Status was not "0".
            Newtonsoft.Json.Linq.JProperty[] content = new Newtonsoft.Json.Linq.JProperty[]
			{
				new Newtonsoft.Json.Linq.JProperty("ResId", ""),
				new Newtonsoft.Json.Linq.JProperty("ResName", ""),
				new Newtonsoft.Json.Linq.JProperty("FileUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("CreateTime", ""),
				new Newtonsoft.Json.Linq.JProperty("IconUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("ExtName", ""),
				new Newtonsoft.Json.Linq.JProperty("RESOURCETYPE", "JA")
			};
            Newtonsoft.Json.Linq.JObject item = new Newtonsoft.Json.Linq.JObject(content);
            this.MyJaList.Insert(0, item);
            // The later requests reuse the same Json1 envelope. Only resourceType inside Json2 is
            // reassigned before each post.
            Json2["resourceType"] = "1";
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject2 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status2 = jObject2["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray2 = new Newtonsoft.Json.Linq.JArray();
            this.MyKjList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status2.Trim()))
            {
                this.MyKjList = (Newtonsoft.Json.Linq.JArray)jObject2["Result"];
            }
            // The test list comes from KthdPublic using the Tag of the selected unit node and the
            // user's id. tvUnits must have a selected node, or this line throws. The result may be
            // null, which the merge step below checks.
            this.MyTestList = banbantong.kthd.KthdPublic.getTestList(this.tvUnits.SelectedNode.Tag.ToString(), LoginInfo.userInfo["userId"].ToString());
            Json2["resourceType"] = "3";
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject3 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status3 = jObject3["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray3 = new Newtonsoft.Json.Linq.JArray();
            this.MyXtList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status3.Trim()))
            {
                this.MyXtList = (Newtonsoft.Json.Linq.JArray)jObject3["Result"];
            }
            // Category 18 also adds an empty ResId parameter. Json2 keeps that ResId for the 4, 12
            // and 9 requests that follow, because those steps only reassign resourceType.
            Json2["resourceType"] = "18";
            Json2.Add("ResId", "");
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject4 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status4 = jObject4["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray4 = new Newtonsoft.Json.Linq.JArray();
            this.MyDzkbList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status4.Trim()))
            {
                this.MyDzkbList = (Newtonsoft.Json.Linq.JArray)jObject4["Result"];
            }
            // Same kind of placeholder as the JA one, tagged "DZKB". It goes at the front of
            // MyDzkbList, whatever the server returned.
            content = new Newtonsoft.Json.Linq.JProperty[]
			{
				new Newtonsoft.Json.Linq.JProperty("ResId", ""),
				new Newtonsoft.Json.Linq.JProperty("ResName", ""),
				new Newtonsoft.Json.Linq.JProperty("FileUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("CreateTime", ""),
				new Newtonsoft.Json.Linq.JProperty("IconUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("ExtName", ""),
				new Newtonsoft.Json.Linq.JProperty("RESOURCETYPE", "DZKB")
			};
            item = new Newtonsoft.Json.Linq.JObject(content);
            this.MyDzkbList.Insert(0, item);
            // Category 4 fills MyTzList. This list gets no placeholder row.
            Json2["resourceType"] = "4";
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject5 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status5 = jObject5["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray5 = new Newtonsoft.Json.Linq.JArray();
            this.MyTzList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status5.Trim()))
            {
                this.MyTzList = (Newtonsoft.Json.Linq.JArray)jObject5["Result"];
            }
            // Category 12 fills MyDxaList. Its placeholder depends on the result count, as
            // described in the existing comment below.
            Json2["resourceType"] = "12";
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject6 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status6 = jObject6["Status"].ToString();
            Newtonsoft.Json.Linq.JArray result = new Newtonsoft.Json.Linq.JArray();
            this.MyDxaList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status6.Trim()))
            {
                result = (Newtonsoft.Json.Linq.JArray)jObject6["Result"];
                // Unlike the other types, the "DXA" marker is added only when the server returned
                // at least one item. With an empty result, MyDxaList stays empty and gets no
                // marker.
                if (result.Count > 0)
                {
                    this.MyDxaList = (Newtonsoft.Json.Linq.JArray)jObject6["Result"];
                    content = new Newtonsoft.Json.Linq.JProperty[]
					{
						new Newtonsoft.Json.Linq.JProperty("ResId", ""),
						new Newtonsoft.Json.Linq.JProperty("ResName", ""),
						new Newtonsoft.Json.Linq.JProperty("FileUrl", ""),
						new Newtonsoft.Json.Linq.JProperty("CreateTime", ""),
						new Newtonsoft.Json.Linq.JProperty("IconUrl", ""),
						new Newtonsoft.Json.Linq.JProperty("ExtName", ""),
						new Newtonsoft.Json.Linq.JProperty("RESOURCETYPE", "DXA"),
						new Newtonsoft.Json.Linq.JProperty("DataType", "")
					};
                    Newtonsoft.Json.Linq.JObject item2 = new Newtonsoft.Json.Linq.JObject(content);
                    this.MyDxaList.Insert(0, item2);
                }
            }
            // Category 9 fills MyLpList. Local recordings are added to this list afterwards.
            Json2["resourceType"] = "9";
            requestJson = Json1.Value;
            PostData = serverHelper.PostData(banbantong.ServerConfig.SERVER_BASE_URL + banbantong.ServerConfig.SERVER_GET_MY_RES_URL, Json1);
            if (string.IsNullOrEmpty(PostData))
            {
                return;
            }
            if (PostData == "01")
            {
                return;
            }
            Newtonsoft.Json.Linq.JObject jObject7 = Newtonsoft.Json.Linq.JObject.Parse(PostData);
            string status7 = jObject7["Status"].ToString();
            Newtonsoft.Json.Linq.JArray jArray7 = new Newtonsoft.Json.Linq.JArray();
            this.MyLpList = new Newtonsoft.Json.Linq.JArray();
            if ("0".Equals(status7.Trim()))
            {
                this.MyLpList = (Newtonsoft.Json.Linq.JArray)jObject7["Result"];
            }
            // The LP placeholder also carries an empty DataType, matching the shape of the rows
            // getLocalFlvList builds.
            content = new Newtonsoft.Json.Linq.JProperty[]
			{
				new Newtonsoft.Json.Linq.JProperty("ResId", ""),
				new Newtonsoft.Json.Linq.JProperty("ResName", ""),
				new Newtonsoft.Json.Linq.JProperty("FileUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("CreateTime", ""),
				new Newtonsoft.Json.Linq.JProperty("IconUrl", ""),
				new Newtonsoft.Json.Linq.JProperty("ExtName", ""),
				new Newtonsoft.Json.Linq.JProperty("RESOURCETYPE", "LP"),
				new Newtonsoft.Json.Linq.JProperty("DataType", "")
			};
            Newtonsoft.Json.Linq.JObject item3 = new Newtonsoft.Json.Linq.JObject(content);
            this.MyLpList.Insert(0, item3);
            // Local recordings are inserted at index 1, 2, and so on, right after the LP
            // placeholder and before the server items. For example, with server items A and B and
            // two local files L1 and L2, the list becomes [placeholder, L1, L2, A, B].
            Newtonsoft.Json.Linq.JArray localFlvList = this.getLocalFlvList(courseListId);
            int num = 0;
            foreach (Newtonsoft.Json.Linq.JObject current in localFlvList)
            {
                num++;
                this.MyLpList.Insert(num, current);
            }
            // Concatenates the categories in a fixed order: DZKB, JA, KJ, XT, TZ, tests, DXA, LP.
            // Each element is cast to JObject, so a non-object entry in any Result array throws
            // here.
            foreach (Newtonsoft.Json.Linq.JToken current2 in this.MyDzkbList)
            {
                Newtonsoft.Json.Linq.JObject item4 = (Newtonsoft.Json.Linq.JObject)current2;
                this.lessonList.Add(item4);
            }
            foreach (Newtonsoft.Json.Linq.JToken current3 in this.MyJaList)
            {
                Newtonsoft.Json.Linq.JObject item5 = (Newtonsoft.Json.Linq.JObject)current3;
                this.lessonList.Add(item5);
            }
            foreach (Newtonsoft.Json.Linq.JToken current4 in this.MyKjList)
            {
                Newtonsoft.Json.Linq.JObject item6 = (Newtonsoft.Json.Linq.JObject)current4;
                this.lessonList.Add(item6);
            }
            foreach (Newtonsoft.Json.Linq.JToken current5 in this.MyXtList)
            {
                Newtonsoft.Json.Linq.JObject item7 = (Newtonsoft.Json.Linq.JObject)current5;
                this.lessonList.Add(item7);
            }
            foreach (Newtonsoft.Json.Linq.JToken current6 in this.MyTzList)
            {
                Newtonsoft.Json.Linq.JObject item8 = (Newtonsoft.Json.Linq.JObject)current6;
                this.lessonList.Add(item8);
            }
            // Only the test list is null-checked. Every other list was assigned a JArray earlier
            // in this method.
            if (this.MyTestList != null)
            {
                foreach (Newtonsoft.Json.Linq.JToken current7 in this.MyTestList)
                {
                    Newtonsoft.Json.Linq.JObject item9 = (Newtonsoft.Json.Linq.JObject)current7;
                    this.lessonList.Add(item9);
                }
            }
            foreach (Newtonsoft.Json.Linq.JToken current8 in this.MyDxaList)
            {
                Newtonsoft.Json.Linq.JObject item10 = (Newtonsoft.Json.Linq.JObject)current8;
                this.lessonList.Add(item10);
            }
            foreach (Newtonsoft.Json.Linq.JToken current9 in this.MyLpList)
            {
                Newtonsoft.Json.Linq.JObject item11 = (Newtonsoft.Json.Linq.JObject)current9;
                this.lessonList.Add(item11);
            }
            // lessonList is only appended to here, never cleared. lessonTotal therefore also
            // counts entries that were already in the list before this call.
            this.lessonTotal = this.lessonList.Count;
        }
        /// <summary>
        /// Returns the locally stored recordings for the given course list, user account and
        /// today's date. Only records whose screen file still exists on disk are included. Each
        /// recording is shaped like a server resource row so it can share MyLpList and lessonList.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray getLocalFlvList(string courseId)
        {
            // Runs the table initialisation before the query, so the lookup can run on a first
            // start.
            banbantong.DAL.FlvResDAL.InitTable();
            // Today's date, as "yyyy-MM-dd", is passed as the third filter. Recordings from other
            // days are not requested.
            string systemParam = System.DateTime.Now.ToString("yyyy-MM-dd");
            System.Collections.Generic.List<banbantong.DAL.FlvRes> localList = banbantong.DAL.FlvResDAL.getLocalList(courseId, LoginInfo.userInfo["userAccount"].ToString(), systemParam);
            Newtonsoft.Json.Linq.JArray jArray = new Newtonsoft.Json.Linq.JArray();
            foreach (banbantong.DAL.FlvRes current in localList)
            {
                // The file path is StartupPath plus the live_screen folder plus the stored
                // screenFile name. Records whose file is gone are silently skipped.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\live_screen\\" + current.screenFile);
                if (fileInfo.Exists)
                {
                    // ResSize is the file's actual length in bytes. IconUrl is the marker "local".
                    // RESOURCETYPE is "9", the same category as the server request that fills
                    // MyLpList.
                    Newtonsoft.Json.Linq.JObject item = new Newtonsoft.Json.Linq.JObject(new object[]
					{
						new Newtonsoft.Json.Linq.JProperty("ResId", current.fileKey),
						new Newtonsoft.Json.Linq.JProperty("ResName", current.resName),
						new Newtonsoft.Json.Linq.JProperty("FileUrl", System.Windows.Forms.Application.StartupPath + "\\live_screen\\" + current.screenFile),
						new Newtonsoft.Json.Linq.JProperty("ResSize", fileInfo.Length),
						new Newtonsoft.Json.Linq.JProperty("CreateTime", current.createTime),
						new Newtonsoft.Json.Linq.JProperty("IconUrl", "local"),
						new Newtonsoft.Json.Linq.JProperty("ExtName", "mp4"),
						new Newtonsoft.Json.Linq.JProperty("RESOURCETYPE", "9"),
						new Newtonsoft.Json.Linq.JProperty("DataType", "")
					});
                    jArray.Add(item);
                }
            }
            return jArray;
        }
        private void btnWssy_Click(object sender, System.EventArgs e)
        {
            // Opens the browser form as a modal dialog. It spans the full working-area width,
            // starts 67 pixels down, and is 67 pixels shorter than the working area, so it sits
            // below that top band.
            new banbantong.brower.FrmWebBrower
            {
                Location = new System.Drawing.Point(0, 67),
                Size =new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 67)
            }.ShowDialog();
        }
        private void btnCamera_Click(object sender, System.EventArgs e)
        {
        }
        private void btnMin_Click(object sender, System.EventArgs e)
        {
        }
        private void btnNetFind_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Clears panelList and draws one page of lessonList as stacked rows. The page covers
        /// indexes beginIndex up to, but not including, endIndex. Both indexes, and locationY, are
        /// stored in form fields. Requires lessonTotal to match lessonList, as loadMyResList sets
        /// it.
        /// </summary>
        private void InitQuYuRows(int pageno)
        {
            this.panelList.BackColor = System.Drawing.Color.White;
            this.panelList.Controls.Clear();
            this.locationY = 0;
            if (pageno == 1)
            {
                this.beginIndex = 0;
            }
            else
            {
                // The page range is [(pageno - 1) * size, min(pageno * size, lessonTotal)). The
                // pageno == 1 branch gives the same result. For example, with lessonPageSize 10
                // and lessonTotal 23, page 1 covers 0–9, and page 3 covers 20–22.
                this.beginIndex = (pageno - 1) * this.lessonPageSize;
            }
            if (pageno == 1)
            {
                if (this.lessonTotal > this.lessonPageSize)
                {
                    this.endIndex = this.lessonPageSize;
                }
                else
                {
                    this.endIndex = this.lessonTotal;
                }
            }
            else
            {
                if (this.lessonTotal > this.lessonPageSize * pageno)
                {
                    this.endIndex = this.lessonPageSize * pageno;
                }
                else
                {
                    this.endIndex = this.lessonTotal;
                }
            }
            // If beginIndex is at or past endIndex, the loop draws nothing and the panel stays
            // empty. With page size 10 and 23 items, page 4 gives beginIndex 30 and endIndex 23.
            for (int i = this.beginIndex; i < this.endIndex; i++)
            {
                // An entry whose SpeciesId is "Group" becomes a header control instead of a
                // resource row. Entries without SpeciesId, like the placeholder rows, take the row
                // path.
                if (this.lessonList[i]["SpeciesId"] != null && this.lessonList[i]["SpeciesId"].ToString() == "Group")
                {
                    banbantong.tool.LessonGroup lessonGroup = new banbantong.tool.LessonGroup();
                    lessonGroup.groupName = "资源";
                    // The header's total is one less than the whole list's count, not the page's
                    // count. With 24 entries, it shows 23.
                    lessonGroup.Total=(this.lessonList.Count - 1).ToString();
                    lessonGroup.Anchor=(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
                    lessonGroup.groupBackColor = System.Drawing.Color.Empty;
                    lessonGroup.groupSelectedBackColor = System.Drawing.Color.Empty;
                    lessonGroup.Size =new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight);
                    lessonGroup.Location =new System.Drawing.Point(this.locationX, this.locationY);
                    lessonGroup.sizeVisible = true;
                    this.locationY += this.lessonRowHeight;
                    this.panelList.Controls.Add(lessonGroup);
                }
                else
                {
                    banbantong.tool.LessonRow lessonRow = new banbantong.tool.LessonRow();
                    // On a primary screen 1024 pixels wide or narrower, names longer than 15
                    // characters are passed to GetSubString with 15. Wider screens show the full
                    // name.
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024)
                    {
                        if (string.IsNullOrEmpty(this.lessonList[i]["ResName"].ToString()))
                        {
                            lessonRow.lessonName = "";
                        }
                        else
                        {
                            if (this.lessonList[i]["ResName"].ToString().Length > 15)
                            {
                                lessonRow.lessonName = GetSubString(this.lessonList[i]["ResName"].ToString(), 15);
                            }
                            else
                            {
                                lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
                            }
                        }
                    }
                    else
                    {
                        lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
                    }
                    // ResSize is read with ToString() directly, so every row entry must have a
                    // ResSize key. Server items and local recordings supply one.
                    lessonRow.fileSize = this.lessonList[i]["ResSize"].ToString();
                    lessonRow.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
                    lessonRow.Size = new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight);
                    lessonRow.Location = new System.Drawing.Point(this.locationX, this.locationY);
                    // Every row gets the same handlers. Both LabelDoubleClick and DownClick go to
                    // labelDoubleClick.
                    lessonRow.LabelClick += new banbantong.tool.LessonRow.LabelClickEventHandler(this.labelClick);
                    lessonRow.ShareClick += new banbantong.tool.LessonRow.ShareClickEventHandler(this.ShareClick);
                    lessonRow.DelClick += new banbantong.tool.LessonRow.DelClickEventHandler(this.labelDelClick);
                    lessonRow.DownLoadClick += new banbantong.tool.LessonRow.DownLoadClickEventHandler(this.labelDownLoadClick);
                    lessonRow.LabelDoubleClick += new banbantong.tool.LessonRow.LabelDoubleClickEventHandler(this.labelDoubleClick);
                    lessonRow.DownClick += new banbantong.tool.LessonRow.DownClickEventHandler(this.labelDoubleClick);
                    lessonRow.AddClick += new banbantong.tool.LessonRow.AddClickEventHandler(this.AddClick);
                    // The row keeps its source JObject in Tag, so the handlers can read the
                    // resource's fields from the clicked row.
                    lessonRow.Tag = this.lessonList[i];
                    lessonRow.lessonImageLocation = this.lessonList[i]["ExtName"].ToString();
                    this.panelList.Controls.Add(lessonRow);
                    // Rows are stacked top to bottom. Each one moves locationY down by
                    // lessonRowHeight.
                    this.locationY += this.lessonRowHeight;
                }
            }
        }

        /// <summary>
        /// Clears panelIconList and adds one LargeView tile per entry of Icon_LessonList on the
        /// requested page. It uses the same page arithmetic as the row view, with the Icon_ fields.
        /// No Location is set on the tiles here.
        /// </summary>
        private void InitQuYu_Icon(int pageno)
        {
            this.panelIconList.Controls.Clear();
            // Icon_Total is refreshed from the list on every call, so this renderer does not
            // depend on loadMyResList having run.
            this.Icon_Total = this.Icon_LessonList.Count;
            if (pageno == 1)
            {
                this.Icon_Begin = 0;
            }
            else
            {
                this.Icon_Begin = (pageno - 1) * this.Icon_PageSize;
            }
            if (pageno == 1)
            {
                if (this.Icon_Total > this.Icon_PageSize)
                {
                    this.Icon_End = this.Icon_PageSize;
                }
                else
                {
                    // Icon_LessonList.Count here equals Icon_Total, which was just assigned from
                    // it.
                    this.Icon_End = this.Icon_LessonList.Count;
                }
            }
            else
            {
                if (this.Icon_Total > this.Icon_PageSize * pageno)
                {
                    this.Icon_End = this.Icon_PageSize * pageno;
                }
                else
                {
                    this.Icon_End = this.Icon_Total;
                }
            }
            for (int i = this.Icon_Begin; i < this.Icon_End; i++)
            {
                banbantong.tool.LargeView largeView = new banbantong.tool.LargeView();
                // The tile takes its name and image URL from ResName and IconUrl. Its Tag holds
                // the source JObject for the click handlers.
                largeView.resName = this.Icon_LessonList[i]["ResName"].ToString();
                largeView.Tag = this.Icon_LessonList[i];
                largeView.OpenClick += new banbantong.tool.LargeView.OpenClickEventHandler(this.OpenClick);
                largeView.PicClick += new banbantong.tool.LargeView.PicClickEventHandler(this.PicClick);
                largeView.DownClick += new banbantong.tool.LargeView.DownClickEventHandler(this.DownClick);
                largeView.picUrl = this.Icon_LessonList[i]["IconUrl"].ToString();
                largeView.ShareClassClick += new banbantong.tool.LargeView.ShareClassClickEventHandler(this.ShareClassClick);
                largeView.AddMyResClick += new banbantong.tool.LargeView.AddMyResClickEventHandler(this.IconAddMyRes);
                this.panelIconList.Controls.Add(largeView);
            }
        }

        /// <summary>
        /// Same paging and row layout as InitQuYuRows. The difference is that the header turns on
        /// an extra resource-class column with its own title, and each row fills that column from
        /// the entry's Creator field.
        /// </summary>
        private void InitXiaoBenRows(int pageno)
        {
            this.panelList.BackColor = System.Drawing.Color.White;
            this.panelList.Controls.Clear();
            this.locationY = 0;
            if (pageno == 1)
            {
                this.beginIndex = 0;
            }
            else
            {
                this.beginIndex = (pageno - 1) * this.lessonPageSize;
            }
            if (pageno == 1)
            {
                if (this.lessonTotal > this.lessonPageSize)
                {
                    this.endIndex = this.lessonPageSize;
                }
                else
                {
                    this.endIndex = this.lessonTotal;
                }
            }
            else
            {
                if (this.lessonTotal > this.lessonPageSize * pageno)
                {
                    this.endIndex = this.lessonPageSize * pageno;
                }
                else
                {
                    this.endIndex = this.lessonTotal;
                }
            }
            for (int i = this.beginIndex; i < this.endIndex; i++)
            {
                if (this.lessonList[i]["SpeciesId"] != null && this.lessonList[i]["SpeciesId"].ToString() == "Group")
                {
                    banbantong.tool.LessonGroup lessonGroup = new banbantong.tool.LessonGroup();
                    lessonGroup.groupName = "资源";
                    lessonGroup.Total=((this.lessonList.Count - 1).ToString());
                    lessonGroup.Anchor=(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
                    lessonGroup.groupBackColor = System.Drawing.Color.Empty;
                    lessonGroup.groupSelectedBackColor = System.Drawing.Color.Empty;
                    lessonGroup.Size=(new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight));
                    lessonGroup.Location=(new System.Drawing.Point(this.locationX, this.locationY));
                    lessonGroup.sizeVisible = true;
                    // Turning on resClassVisible and setting resClassTitle is the only header
                    // difference from InitQuYuRows.
                    lessonGroup.resClassVisible=(true);
                    lessonGroup.resClassTitle="上传者";
                    this.panelList.Controls.Add(lessonGroup);
                    this.locationY += this.lessonRowHeight;
                }
                else
                {
                    banbantong.tool.LessonRow lessonRow = new banbantong.tool.LessonRow();
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024)
                    {
                        if (string.IsNullOrEmpty(this.lessonList[i]["ResName"].ToString()))
                        {
                            lessonRow.lessonName = "";
                        }
                        else
                        {
                            if (this.lessonList[i]["ResName"].ToString().Length > 15)
                            {
                                lessonRow.lessonName = GetSubString(this.lessonList[i]["ResName"].ToString(), 15);
                            }
                            else
                            {
                                lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
                            }
                        }
                    }
                    else
                    {
                        lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
                    }
                    lessonRow.fileSize = this.lessonList[i]["ResSize"].ToString();
                    lessonRow.Anchor=(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
                    lessonRow.Size=(new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight));
                    lessonRow.Location=(new System.Drawing.Point(this.locationX, this.locationY));
                    lessonRow.LabelClick += new banbantong.tool.LessonRow.LabelClickEventHandler(this.labelClick);
                    lessonRow.ShareClick += new banbantong.tool.LessonRow.ShareClickEventHandler(this.ShareClick);
                    lessonRow.DelClick += new banbantong.tool.LessonRow.DelClickEventHandler(this.labelDelClick);
                    lessonRow.DownLoadClick += new banbantong.tool.LessonRow.DownLoadClickEventHandler(this.labelDownLoadClick);
                    lessonRow.LabelDoubleClick += new banbantong.tool.LessonRow.LabelDoubleClickEventHandler(this.labelDoubleClick);
                    lessonRow.DownClick += new banbantong.tool.LessonRow.DownClickEventHandler(this.labelDoubleClick);
                    lessonRow.AddClick += new banbantong.tool.LessonRow.AddClickEventHandler(this.AddClick);
                    lessonRow.Tag = this.lessonList[i];
                    // Creator is read with ToString() directly. Every non-header entry shown by
                    // this view must have a Creator key, or this line throws.
                    lessonRow.resClassName = this.lessonList[i]["Creator"].ToString();
                    lessonRow.lessonImageLocation = this.lessonList[i]["ExtName"].ToString();
                    this.panelList.Controls.Add(lessonRow);
                    this.locationY += this.lessonRowHeight;
                }
            }
        }

        /// <summary>
        /// Identical to InitQuYu_Icon. It uses the same Icon_ fields and handlers, so calling
        /// either one replaces whatever the other drew in panelIconList.
        /// </summary>
        private void InitXiaoBen_Icon(int pageno)
        {
            this.panelIconList.Controls.Clear();
            this.Icon_Total = this.Icon_LessonList.Count;
            if (pageno == 1)
            {
                this.Icon_Begin = 0;
            }
            else
            {
                this.Icon_Begin = (pageno - 1) * this.Icon_PageSize;
            }
            if (pageno == 1)
            {
                if (this.Icon_Total > this.Icon_PageSize)
                {
                    this.Icon_End = this.Icon_PageSize;
                }
                else
                {
                    this.Icon_End = this.Icon_LessonList.Count;
                }
            }
            else
            {
                if (this.Icon_Total > this.Icon_PageSize * pageno)
                {
                    this.Icon_End = this.Icon_PageSize * pageno;
                }
                else
                {
                    this.Icon_End = this.Icon_Total;
                }
            }
            for (int i = this.Icon_Begin; i < this.Icon_End; i++)
            {
                banbantong.tool.LargeView largeView = new banbantong.tool.LargeView();
                largeView.resName =this.Icon_LessonList[i]["ResName"].ToString();
                largeView.Tag = this.Icon_LessonList[i];
                largeView.OpenClick += new banbantong.tool.LargeView.OpenClickEventHandler(this.OpenClick);
                largeView.PicClick += new banbantong.tool.LargeView.PicClickEventHandler(this.PicClick);
                largeView.DownClick += new banbantong.tool.LargeView.DownClickEventHandler(this.DownClick);
                largeView.picUrl = this.Icon_LessonList[i]["IconUrl"].ToString();
                largeView.ShareClassClick += new banbantong.tool.LargeView.ShareClassClickEventHandler(this.ShareClassClick);
                largeView.AddMyResClick += new banbantong.tool.LargeView.AddMyResClickEventHandler(this.IconAddMyRes);
                this.panelIconList.Controls.Add(largeView);
            }
        }
    }
}
