// Stand-in for the product's backend, on this machine: the ecp client service (ecp/client,
// ecp/bbt), the upload servlet, the portal's logout and QR-login pages, the treadstone-ifc user
// service, the teaSpaceInter exercise and share services, the bbtClientInter quiz records, file
// downloads, and the HTTP API of the classroom recording appliance. One HttpListener on
// 127.0.0.1; the catalogue, users, classes and resources come from data/seed.json and the files
// in data/files, and what the client writes is kept in state/state.json and state/uploads.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EcpServer
{
    /// <summary>
    /// One request: its path, query, form or JSON body (Params of the ecp envelope).
    /// </summary>
    class Req
    {
        public string Path;
        public NameValueCollection Query;
        public NameValueCollection Form = new NameValueCollection();
        public JObject Body = new JObject();
        public byte[] Raw;
        public string ContentType = "";
        public string BaseUrl;

        /// <summary>
        /// A field from the ecp Params, the JSON body, the form or the query.
        /// </summary>
        public string this[string name]
        {
            get
            {
                JObject p = Body["Params"] as JObject;
                JToken v = p != null && p[name] != null ? p[name] : Body[name];
                return v != null ? v.ToString() : Form[name] ?? Query[name];
            }
        }
    }

    static class Program
    {
        static JObject seed;
        static JObject state;
        static string stateDir;
        static string filesDir;
        static readonly object gate = new object();

        static void Main(string[] args)
        {
            string dataDir = FindData(AppDomain.CurrentDomain.BaseDirectory);
            List<int> ports = new List<int>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--state") stateDir = args[++i];
                else ports.Add(int.Parse(args[i]));
            }
            if (ports.Count == 0) ports.AddRange(new[] { 8081, 8090, 80 });
            stateDir = stateDir ?? Path.Combine(dataDir, "..", "state");
            filesDir = Path.Combine(dataDir, "files");
            Directory.CreateDirectory(Path.Combine(stateDir, "uploads"));
            seed = JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "seed.json")));
            string statePath = Path.Combine(stateDir, "state.json");
            state = File.Exists(statePath) ? JObject.Parse(File.ReadAllText(statePath)) : new JObject();
            foreach (int port in ports)
            {
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                try
                {
                    listener.Start();
                    new Thread(() => Serve(listener)) { IsBackground = true }.Start();
                    Console.WriteLine("EcpServer listening on 127.0.0.1:" + port);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("EcpServer cannot listen on port " + port + ": " + ex.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        static string FindData(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                if (File.Exists(Path.Combine(d.FullName, "data", "seed.json"))) return Path.Combine(d.FullName, "data");
            }
            return Path.Combine(dir, "data");
        }

        static void Serve(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            byte[] reply;
            string type = "application/json;charset=UTF-8";
            try
            {
                Req r = Read(ctx.Request);
                object result;
                lock (gate)
                {
                    result = Route(r, ref type);
                    File.WriteAllText(Path.Combine(stateDir, "state.json"), state.ToString());
                }
                reply = result as byte[] ?? Encoding.UTF8.GetBytes(result as string ?? JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                ctx.Response.StatusCode = 500;
                reply = Encoding.UTF8.GetBytes(ex.ToString());
            }
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        static Req Read(HttpListenerRequest request)
        {
            Req r = new Req { Path = request.Url.AbsolutePath, Query = HttpUtility.ParseQueryString(request.Url.Query), ContentType = request.ContentType ?? "" };
            r.BaseUrl = "http://127.0.0.1:" + request.Url.Port + "/";
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                r.Raw = ms.ToArray();
            }
            string text = Encoding.UTF8.GetString(r.Raw).Trim();
            if (text.StartsWith("{"))
            {
                r.Body = JObject.Parse(text);
            }
            else if (!r.ContentType.StartsWith("multipart/") && text.Contains("="))
            {
                r.Form = HttpUtility.ParseQueryString(text);
            }
            return r;
        }

        // ---------------------------------------------------------------- replies

        static JObject Ok(object result) { return new JObject { ["Status"] = "0", ["Result"] = result == null ? null : JToken.FromObject(result), ["Msg"] = "成功", ["ResMsg"] = "成功" }; }
        static JObject Fail(string msg) { return new JObject { ["Status"] = "1", ["Msg"] = msg, ["ResMsg"] = msg }; }
        static JObject Code(object data) { return new JObject { ["code"] = "200", ["msg"] = "成功", ["data"] = data == null ? null : JToken.FromObject(data) }; }

        static JArray List(string name)
        {
            if (state[name] == null) state[name] = new JArray();
            return (JArray)state[name];
        }

        static JObject Map(string name)
        {
            if (state[name] == null) state[name] = new JObject();
            return (JObject)state[name];
        }

        static void Log(string kind, Req r)
        {
            List("log").Add(new JObject { ["kind"] = kind, ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["body"] = r.Body.Count > 0 ? (JToken)r.Body : new JObject(r.Form.AllKeys.Concat(r.Query.AllKeys).Where(k => k != null).Distinct().Select(k => new JProperty(k, r[k]))) });
        }

        // ---------------------------------------------------------------- routing

        static object Route(Req r, ref string type)
        {
            string p = r.Path.TrimEnd('/');
            string name = p.Substring(p.LastIndexOf('/') + 1);
            if (p.Contains("/ecp/client/") || p.Contains("/ecp/bbt/") || p.EndsWith("/ecp/update_statistical")) return Ecp(name, r);
            if (p.Contains("/treadstone-ifc/")) return Treadstone(name, r);
            if (p.Contains("/teaSpaceInter/")) return TeaSpace(name, r);
            if (p.Contains("/bbtClientInter/")) return ClientInter(p, r);
            if (p.Contains("/record/")) { type = "application/octet-stream"; return Recording(name); }
            switch (name)
            {
                case "BBTUpload": return Upload(r);
                case "download": type = "application/octet-stream"; return Download(r.Query["resId"]);
                case "login!logOut.do": return "ok";
                case "qr-code-login!getQrCodeAjaxClient.do": type = "image/png"; return QrImage(r);
                case "qr-code-login!confirm.do": return QrConfirm(r);
                default: return Appliance(name, r);
            }
        }

        // ---------------------------------------------------------------- users and catalogue

        static JObject User(string account)
        {
            return seed["users"].Cast<JObject>().FirstOrDefault(u => account != null && ((string)u["userAccount"] == account || (string)u["userId"] == account));
        }

        static JObject UserOf(Req r)
        {
            return User(r["userAccount"] ?? r["UserAccount"] ?? r["userId"] ?? r["userid"] ?? r["openId"]);
        }

        /// <summary>
        /// The user as the client reads it after a login.
        /// </summary>
        static JObject UserInfo(JObject u)
        {
            JObject info = new JObject();
            foreach (string k in new[] { "userId", "userAccount", "userName", "custId", "custAccount", "custName", "proviceCode", "proviceName", "cityCode", "cityName", "countryCode", "countryName", "accountType", "recordLimit" })
            {
                info[k] = u[k];
            }
            return info;
        }

        static string GradeName(string id) { return (string)seed["catalog"]["grades"].First(g => (string)g["gradeId"] == id)["gradeName"]; }
        static string CourseName(string id) { return (string)seed["catalog"]["courses"].First(g => (string)g["courseId"] == id)["courseName"]; }
        static string VersionName(string id) { return (string)seed["catalog"]["versions"].First(g => (string)g["versionId"] == id)["versionName"]; }

        /// <summary>
        /// Every course is taught in every grade; 人教版 for all, 北师大版 for 数学 only.
        /// </summary>
        static IEnumerable<JToken> Versions(string courseId)
        {
            return seed["catalog"]["versions"].Where(v => (string)v["versionId"] == "V01" || courseId == "C02");
        }

        /// <summary>
        /// The lesson tree of a volume: units (ParentId = the volume) and their lessons.
        /// </summary>
        static JArray Tree(string volumeId)
        {
            JArray nodes = new JArray();
            foreach (JToken unit in seed["catalog"]["units"])
            {
                string unitId = volumeId + unit["suffix"];
                nodes.Add(new JObject { ["CourseListId"] = unitId, ["CourseListName"] = unit["name"], ["ParentId"] = volumeId });
                foreach (JToken lesson in seed["catalog"]["lessons"])
                {
                    nodes.Add(new JObject { ["CourseListId"] = unitId + lesson["suffix"], ["CourseListName"] = (string)unit["name"] + " " + lesson["name"], ["ParentId"] = unitId });
                }
            }
            return nodes;
        }

        static string VolumeName(string volumeId)
        {
            return (string)seed["catalog"]["volumes"].First(v => volumeId.EndsWith((string)v["suffix"]))["name"];
        }

        /// <summary>
        /// A course entry of a teacher: the volume and the lesson (article) reached.
        /// </summary>
        static JObject Course(string gradeId, string courseId, string versionId, string volumeId, string articleId)
        {
            JToken article = Tree(volumeId).FirstOrDefault(n => (string)n["CourseListId"] == articleId) ?? Tree(volumeId)[1];
            return new JObject
            {
                ["eduConfListId"] = Guid.NewGuid().ToString(), ["gradeId"] = gradeId, ["gradeName"] = GradeName(gradeId),
                ["courseId"] = courseId, ["courseName"] = CourseName(courseId), ["versionId"] = versionId, ["versionName"] = VersionName(versionId),
                ["volumeId"] = volumeId, ["volumeName"] = VolumeName(volumeId), ["articleId"] = article["CourseListId"], ["articleName"] = article["CourseListName"]
            };
        }

        static JArray Courses(string account)
        {
            JObject all = Map("eduConfList");
            if (all[account] == null)
            {
                all[account] = new JArray(User(account)["courses"].Select(c =>
                    Course((string)c["gradeId"], (string)c["courseId"], (string)c["versionId"], ((string)c["articleId"]).Substring(0, 10), (string)c["articleId"])));
            }
            return (JArray)all[account];
        }

        // ---------------------------------------------------------------- resources

        /// <summary>
        /// A resource row as the client lists it.
        /// </summary>
        static JObject Row(JObject res, string resourceType, string baseUrl)
        {
            string ext = (string)res["ExtName"];
            string url = baseUrl + "download?resId=" + res["ResId"];
            FileInfo file = new FileInfo(FilePath(res));
            JObject row = new JObject
            {
                ["ResId"] = res["ResId"], ["ResName"] = res["ResName"], ["ExtName"] = ext, ["FileUrl"] = url,
                ["IconUrl"] = ext == "png" || ext == "jpg" ? url : "", ["CreateTime"] = res["CreateTime"] ?? "2026-12-01 08:00:00",
                ["ResSize"] = file.Exists ? (file.Length / 1024.0).ToString("0.0") + "KB" : "", ["ResSource"] = res["scope"],
                ["ResSourceName"] = res["ResSourceName"], ["SpeciesId"] = res["SpeciesId"], ["Creator"] = res["Creator"],
                ["DataType"] = res["DataType"] ?? "", ["RESOURCETYPE"] = resourceType
            };
            // Region, school and class rows (type "1") carry no SpeciesId: the client lists only those.
            if (resourceType == "1") row.Remove("SpeciesId");
            return row;
        }

        static IEnumerable<JObject> AllResources()
        {
            return seed["resources"].Cast<JObject>().Concat(List("uploads").Cast<JObject>());
        }

        static JObject Resource(string resId)
        {
            return AllResources().FirstOrDefault(x => (string)x["ResId"] == resId);
        }

        static string FilePath(JObject res)
        {
            return res["upload"] != null ? Path.Combine(stateDir, "uploads", (string)res["upload"]) : Path.Combine(filesDir, (string)res["file"] ?? "");
        }

        static object Download(string resId)
        {
            JObject res = Resource(resId);
            if (res == null) throw new FileNotFoundException(resId);
            return File.ReadAllBytes(FilePath(res));
        }

        static JArray MyRes(string account)
        {
            JObject all = Map("myRes");
            if (all[account] == null) all[account] = new JArray();
            return (JArray)all[account];
        }

        static object Upload(Req r)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            string fileName = null;
            byte[] data = null;
            string boundary = "--" + r.ContentType.Substring(r.ContentType.IndexOf("boundary=") + 9);
            string raw = Encoding.GetEncoding("ISO-8859-1").GetString(r.Raw);
            foreach (string part in raw.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                string head = Encoding.UTF8.GetString(Encoding.GetEncoding("ISO-8859-1").GetBytes(part.Substring(0, split)));
                string value = part.Substring(split + 4, part.Length - split - 6);
                string name = head.Substring(head.IndexOf("name=\"") + 6).Split('"')[0];
                if (head.Contains("filename=\""))
                {
                    fileName = head.Substring(head.IndexOf("filename=\"") + 10).Split('"')[0];
                    data = Encoding.GetEncoding("ISO-8859-1").GetBytes(value);
                }
                else
                {
                    fields[name] = Encoding.UTF8.GetString(Encoding.GetEncoding("ISO-8859-1").GetBytes(value));
                }
            }
            string secret = (string)seed["apps"].First(a => (string)a["appId"] == fields["AppId"])["secret"];
            if (fileName == null || fields["ciphertext"] != open189_sign.v1.Utility.DoSignature(new SortedDictionary<string, string> { { "fileName", fileName } }, secret))
            {
                return Fail("签名错误");
            }
            string resId = "UP" + DateTime.Now.Ticks;
            string ext = Path.GetExtension(fileName).TrimStart('.').ToLower();
            File.WriteAllBytes(Path.Combine(stateDir, "uploads", resId + "." + ext), data);
            List("uploads").Add(new JObject
            {
                ["ResId"] = resId, ["ResName"] = Path.GetFileNameWithoutExtension(fileName), ["ExtName"] = ext, ["upload"] = resId + "." + ext,
                ["scope"] = fields["isPublic"] == "1" ? "upload" : "private", ["ResSourceName"] = fields["userName"], ["Creator"] = fields["userName"],
                ["SpeciesId"] = "T01,T002;", ["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["custId"] = fields["custId"]
            });
            MyRes(fields["userAccount"]).Add(new JObject { ["ResId"] = resId, ["resourceType"] = fields["resourceType"], ["courseListId"] = fields["parentId"] });
            return new JObject { ["Status"] = "0", ["Msg"] = "上传成功", ["ResId"] = resId };
        }

        // ---------------------------------------------------------------- ecp/client and ecp/bbt

        static object Ecp(string name, Req r)
        {
            JObject user = UserOf(r);
            switch (name)
            {
                case "clientLogin":
                    user = User(r["userAccount"]);
                    if (user == null || (string)user["password"] != r["userPwd"]) return Fail("用户名或密码错误");
                    Map("lastLogin")[(string)user["userAccount"]] = r["equipmentCode"];
                    return Ok(UserInfo(user));
                case "clientQrLogin":
                    string account = (string)Map("qrSessions")[r["sessionId"] ?? ""];
                    if (string.IsNullOrEmpty(account)) return Fail("等待扫码");
                    Map("lastLogin")[account] = r["equipmentCode"];
                    return Ok(UserInfo(User(account)));
                case "eduConfList":
                    return user == null ? Fail("无此用户") : Ok(Courses((string)user["userAccount"]));
                case "getAddress":
                    return Ok(seed["places"].Where(x => (string)x["type"] == r["type"] && (string)x["parentCode"] == (r["parentCode"] ?? "")).Select(x => new JObject { ["Name"] = x["Name"], ["Code"] = x["Code"] }));
                case "getCourseTree":
                    return Ok(Tree(r["volumeId"]));
                case "setCourse":
                    switch (r["type"])
                    {
                        case "1": return Ok(seed["catalog"]["courses"]);
                        case "2": return Ok(Versions(r["courseId"]));
                        default: return Ok(seed["catalog"]["volumes"].Select(v => new JObject { ["courseListId"] = r["gradeId"] + r["courseId"] + r["versionId"] + v["suffix"], ["courseListName"] = v["name"] }));
                    }
                case "saveSetCourse":
                    {
                        JArray courses = Courses((string)user["userAccount"]);
                        JObject course = courses.Cast<JObject>().FirstOrDefault(c => (string)c["volumeId"] == r["volumeId"]);
                        if (course == null) return Fail("没有该课程");
                        course["articleId"] = r["articleId"];
                        course["articleName"] = r["articleName"];
                        course.Remove();
                        courses.Insert(0, course);
                        return Ok(null);
                    }
                case "saveSetCourseList":
                    {
                        JToken p = r.Body["Params"];
                        JArray list = p is JArray ? (JArray)p : new JArray(p);
                        user = User((string)list[0]["userAccount"]);
                        Map("eduConfList")[(string)user["userAccount"]] = new JArray(list.Select(c =>
                            Course((string)c["gradeId"], (string)c["courseId"], (string)c["versionId"], (string)c["volumeId"], (string)c["articleId"])));
                        return Ok(null);
                    }
                case "delEduConfList":
                    Map("eduConfList")[(string)user["userAccount"]] = new JArray();
                    return Ok(null);
                case "getTeachingRes":
                    {
                        return Ok(seed["resources"].Cast<JObject>().Where(x => (string)x["scope"] == "teach" && (string)x["SpeciesId"] == r["speciesId"] && (string)x["courseId"] == r["courseId"]).Select(x => Row(x, (string)x["SpeciesId"], r.BaseUrl)));
                    }
                case "getMyRes":
                    return Ok(MyRes((string)user["userAccount"]).Where(m => (string)m["resourceType"] == r["resourceType"] && (string)m["courseListId"] == r["courseListId"])
                        .Select(m => Row(Resource((string)m["ResId"]) ?? (JObject)m["video"], (string)m["resourceType"], r.BaseUrl)));
                case "addMyRes":
                    if (Resource(r["resId"]) == null) return Fail("资源不存在");
                    if (r["addTo"] == "1")
                    {
                        List("schoolShares").Add(new JObject { ["ResId"] = r["resId"], ["custId"] = user["custId"], ["userAccount"] = user["userAccount"] });
                    }
                    else
                    {
                        MyRes((string)user["userAccount"]).Add(new JObject { ["ResId"] = r["resId"], ["resourceType"] = r["flag"], ["courseListId"] = r["articleId"] });
                    }
                    return Ok(null);
                case "delMyRes":
                    {
                        JArray mine = MyRes((string)user["userAccount"]);
                        foreach (JToken m in mine.Where(m => (string)m["ResId"] == r["resId"]).ToList()) m.Remove();
                        return Ok(null);
                    }
                case "quyuRes":
                    {
                        IEnumerable<JObject> rows = r["flag"] == "province"
                            ? AllResources().Where(x => (string)x["scope"] == "province" || (string)x["scope"] == "upload")
                            : seed["resources"].Cast<JObject>().Where(x => (string)x["scope"] == "school")
                                .Concat(List("schoolShares").Where(s => (string)s["custId"] == (string)user["custId"]).Select(s => Resource((string)s["ResId"])));
                        return Ok(rows.Select(x => Row(x, "1", r.BaseUrl)));
                    }
                case "getRes4ClassCircle":
                    return Ok(seed["classes"].Where(c => user["classes"].Any(id => (string)id == (string)c["classId"])).Select(c => new JObject
                    {
                        ["classCircleName"] = (string)c["gradeName"] + c["className"],
                        ["ResList"] = new JArray(List("classShares").Where(s => (string)s["classId"] == (string)c["classId"]).Select(s => Row(Resource((string)s["ResId"]), "1", r.BaseUrl)))
                    }));
                case "checkactivate":
                    return new JObject { ["Status"] = "1", ["ResMsg"] = "设备未激活", ["Result"] = new JObject { ["status"] = "0", ["msg"] = "设备未激活" } };
                case "single-get":
                    return Ok(new JObject { ["single"] = (string)Map("lastLogin")[(string)user["userAccount"]] == r["equipmentCode"] ? "0" : "1" });
                case "videoRecordFtpPath":
                    return Ok(new[] { new JObject { ["FtpUrl"] = "127.0.0.1:21", ["FtpPort"] = "21", ["LoginName"] = "record", ["Password"] = "record" } });
                case "videoRecordService":
                    if (r["Operation"] == "1")
                    {
                        user = User(r["UserAccount"]);
                        MyRes((string)user["userAccount"]).Add(new JObject
                        {
                            ["ResId"] = r["ResId"], ["resourceType"] = "9", ["courseListId"] = r["CourseListId"],
                            ["video"] = new JObject { ["ResId"] = r["ResId"], ["ResName"] = HttpUtility.UrlDecode(r["ResName"]), ["ExtName"] = "mp4", ["file"] = "", ["DataType"] = "video", ["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                        });
                    }
                    else if (r["Operation"] == "3")
                    {
                        foreach (JObject mine in Map("myRes").Properties().Select(p => (JArray)p.Value).SelectMany(a => a.Cast<JObject>()).Where(m => (string)m["ResId"] == r["ResId"]).ToList()) mine.Remove();
                    }
                    return Ok(null);
                case "onlineSeeUserService":
                    {
                        JObject live = Map("live");
                        JObject entry = (JObject)live[r["taskid"]] ?? new JObject();
                        foreach (string field in new[] { "userid", "title", "password", "liveurl", "livestatus" })
                        {
                            if (r[field] != null) entry[field] = r[field];
                        }
                        live[r["taskid"]] = entry;
                        return new JObject { ["code"] = "200", ["msg"] = "成功", ["liveUrl"] = r.BaseUrl + "live?taskid=" + r["taskid"] };
                    }
                default:
                    // exception, installLog, clientLoginLog, saveTeachLonger, feedback, single-add,
                    // update_statistical, weike_res_sync: kept as they come.
                    Log(name, r);
                    return new JObject { ["Status"] = "0", ["ResCode"] = "0", ["Msg"] = "成功", ["ResMsg"] = "成功" };
            }
        }

        // ---------------------------------------------------------------- treadstone-ifc

        static object Treadstone(string name, Req r)
        {
            JObject user = UserOf(r);
            switch (name)
            {
                case "school_grade_class_tree":
                    if (r["type"] == "student")
                    {
                        JToken cls = seed["classes"].FirstOrDefault(c => (string)c["classId"] == r["parentCode"]);
                        return new JObject { ["status"] = cls == null ? "1" : "0", ["extraInfo"] = cls == null ? null : new JArray(cls["students"].Select(s => new JObject
                        {
                            ["iCCard"] = s["iCCard"], ["inSchoolYear"] = "2026", ["schoolId"] = "S001", ["userId"] = s["userId"],
                            ["userName"] = s["userName"], ["studentNumber"] = s["studentNumber"], ["studyingWays"] = "1", ["userAccount"] = s["userId"]
                        })) };
                    }
                    return new JObject { ["status"] = "0", ["extraInfo"] = new JArray(seed["classes"].Where(c => (string)c["gradeId"] == r["parentCode"] || r["parentCode"] == "S001").Select(c => new JObject { ["classId"] = c["classId"], ["className"] = c["className"] })) };
                case "teacher_info":
                    if (user == null) return new JObject { ["status"] = "1", ["ResMsg"] = "无此用户" };
                    return new JObject
                    {
                        ["status"] = "0",
                        ["userInfo"] = new JArray(new JObject { ["userName"] = user["userName"], ["userAccount"] = user["userAccount"], ["teacherNumber"] = user["userId"], ["version"] = "1", ["species"] = "1" }),
                        ["areaInfo"] = new JArray(new JObject
                        {
                            ["provinceCode"] = user["proviceCode"], ["provinceName"] = user["proviceName"], ["cityCode"] = user["cityCode"], ["cityName"] = user["cityName"],
                            ["countryCode"] = user["countryCode"], ["countryName"] = user["countryName"], ["schoolId"] = user["custId"], ["schoolAccount"] = user["custAccount"], ["schoolName"] = user["custName"]
                        }),
                        ["appLimit"] = new JArray(new JObject { ["attrValue"] = user["recordLimit"] }),
                        ["teacherCourseInfo"] = new JArray(seed["classes"].Where(c => user["classes"].Any(id => (string)id == (string)c["classId"])).Select(c => new JObject
                        {
                            ["classCode"] = c["classCode"], ["gradeDictId"] = c["gradeId"], ["gradeName"] = c["gradeName"], ["classId"] = c["classId"],
                            ["className"] = c["className"], ["courseName"] = c["courseName"], ["courseCode"] = c["courseCode"]
                        }))
                    };
                default:
                    return new JObject { ["status"] = "0", ["teacherList"] = new JArray(seed["users"].Where(u => (string)u["custId"] == r["schoolId"]).Select(u => new JObject { ["userName"] = u["userName"], ["userAccount"] = u["userAccount"] })) };
            }
        }

        // ---------------------------------------------------------------- teaSpaceInter

        static object TeaSpace(string name, Req r)
        {
            switch (name)
            {
                case "examList":
                    return Code(seed["exams"].Where(e => (string)e["courseListId"] == "*" || (string)e["courseListId"] == r["courseListId"])
                        .Select(e => new JObject { ["examId"] = e["examId"], ["examName"] = e["examName"], ["createTime"] = e["createTime"] }));
                case "exerList":
                    JToken exam = seed["exams"].FirstOrDefault(e => (string)e["examId"] == r["examId"]);
                    return Code(exam == null ? new JArray() : exam["exercises"]);
                case "recommend":
                    if (Resource(r["resId"]) == null) return new JObject { ["code"] = "404", ["msg"] = "资源不存在" };
                    List("classShares").Add(new JObject { ["ResId"] = r["resId"], ["classId"] = r["classId"], ["userAccount"] = r["userAccount"] });
                    return Code(null);
                case "saveExerInfo":
                    List("exerResults").Add(new JObject(r.Query.AllKeys.Where(k => k != null).Select(k => new JProperty(k, k == "jsonInfo" ? JToken.Parse(r.Query[k]) : r.Query[k]))));
                    return Code(null);
                default:
                    Log(name, r);
                    return Code(null);
            }
        }

        // ---------------------------------------------------------------- bbtClientInter (quiz records)

        static object ClientInter(string path, Req r)
        {
            JArray mains = List("examMains"), details = List("examDetails");
            JObject record = new JObject(r.Form.AllKeys.Where(k => k != null).Select(k => new JProperty(k, r.Form[k])));
            if (path.EndsWith("addExammain")) mains.Add(record);
            else if (path.EndsWith("addExamdetail")) details.Add(record);
            else if (path.EndsWith("selectExammain"))
                return new JObject { ["code"] = "200", ["result"] = new JArray(mains.Where(m => (string)m["userAccount"] == r["userAccount"] && (string)m["articleId"] == r["articleId"] && (string)m["classId"] == r["classId"])) };
            else if (path.EndsWith("selectExamdetail"))
                return new JObject { ["code"] = "200", ["result"] = new JArray(details.Where(d => (string)d["examId"] == r["examId"])) };
            return new JObject { ["code"] = "200", ["msg"] = "成功" };
        }

        // ---------------------------------------------------------------- QR login (portal)

        static object QrImage(Req r)
        {
            Map("qrSessions")[r.Query["sessionId"]] = "";
            using (System.Drawing.Bitmap img = new ThoughtWorks.QRCode.Codec.QRCodeEncoder().Encode(r.BaseUrl + "qr-code-login!confirm.do?sessionId=" + r.Query["sessionId"]))
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The phone side: a signed-in teacher confirms the session shown by the QR code.
        /// </summary>
        static object QrConfirm(Req r)
        {
            JObject sessions = Map("qrSessions");
            if (sessions[r.Query["sessionId"]] == null || User(r.Query["userAccount"]) == null) return Fail("二维码已失效");
            sessions[r.Query["sessionId"]] = (string)User(r.Query["userAccount"])["userAccount"];
            return Ok(null);
        }

        // ---------------------------------------------------------------- recording appliance

        /// <summary>
        /// A recorded file of the appliance: its name and title, padded to its listed size.
        /// </summary>
        static byte[] Recording(string file)
        {
            JToken f = seed["appliance"]["files"].Concat(List("applianceFiles")).FirstOrDefault(x => (string)x["ugid"] + ".mp4" == file);
            if (f == null) throw new FileNotFoundException(file);
            byte[] header = Encoding.UTF8.GetBytes("recording " + f["ugid"] + " " + f["filename"] + "\n");
            byte[] data = new byte[Math.Max(header.Length, int.Parse((string)f["size"]))];
            Array.Copy(header, data, header.Length);
            return data;
        }

        /// <summary>
        /// The two appliance kinds: the all-in-one (一体机, paths under rss/) answers its returnCode
        /// in JSON on start, bare text on stop and keep-alive; the recording host (录播主机) answers
        /// JSON with code for every call and names its task by the client's resid.
        /// </summary>
        static object Appliance(string name, Req r)
        {
            JObject task = Map("applianceTask");
            bool host = !r.Path.Contains("/rss/");
            bool recording = (string)task["status"] == "recording";
            switch (name)
            {
                case "startRecordTask":
                    if (recording) return new JObject { ["returnCode"] = "6134", ["code"] = "1", ["desc"] = "正在录制" };
                    string guid = r["resid"] ?? r["guid"] ?? Guid.NewGuid().ToString("N");
                    state["applianceTask"] = new JObject { ["status"] = "recording", ["guid"] = guid, ["fileName"] = HttpUtility.UrlDecode(r["fileName"] ?? r["filename"] ?? ""), ["live"] = (string)task["live"] ?? "false", ["start"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                    return new JObject { ["returnCode"] = "1000", ["code"] = "0", ["desc"] = "开始录制", ["resid"] = guid, ["reqLiveUrl"] = "rtmp://127.0.0.1/live/" + guid, ["reqLiveData"] = "live=" + guid };
                case "stopRecordTask":
                    if (!recording || (host && r["resid"] != (string)task["guid"])) return host ? (object)new JObject { ["code"] = "1", ["desc"] = "没有录制任务" } : "6135";
                    List("applianceFiles").Add(new JObject
                    {
                        ["ugid"] = task["guid"], ["file"] = task["guid"] + ".mp4", ["filename"] = task["fileName"], ["path"] = "/record/" + task["guid"] + ".mp4", ["rtsppath"] = "", ["uploaded"] = "N", ["size"] = "0", ["createtime"] = task["start"]
                    });
                    task["status"] = "stopped";
                    task["stop"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    return host ? (object)new JObject { ["code"] = "0", ["desc"] = "停止录制" } : "1000";
                case "tellDESStillAlive":
                    return host ? (object)new JObject { ["code"] = recording ? "0" : "1" } : recording ? "ok" : "ng";
                case "getRecordStatus":
                    if (r["resid"] != null && r["resid"] != (string)task["guid"]) return new JObject { ["code"] = "1", ["desc"] = "没有该录制任务" };
                    DateTime start = DateTime.Parse((string)task["start"]), end = recording ? DateTime.Now : DateTime.Parse((string)task["stop"] ?? (string)task["start"]);
                    return new JObject { ["code"] = "0", ["status"] = recording ? "1" : "0", ["desc"] = recording ? "正在录制" : "录制完成", ["recordsize"] = "0", ["starttime"] = task["start"], ["timelen"] = ((int)(end - start).TotalSeconds).ToString() };
                case "setLiveFlag":
                    task["live"] = r["liveFlag"];
                    return new JObject { ["returnCode"] = "1000" };
                case "getFileList":
                    return new JArray(seed["appliance"]["files"].Concat(List("applianceFiles")).Select(f =>
                    {
                        JObject file = (JObject)f.DeepClone();
                        file["path"] = r.BaseUrl + "record/" + f["ugid"] + ".mp4";
                        return file;
                    }));
                case "getProductInfo":
                    return new JObject { ["returnCode"] = "1000", ["code"] = "0", ["verdesc"] = "录播一体机 1.0" };
                case "live":
                    return "直播：" + ((JObject)Map("live")[r.Query["taskid"]] ?? new JObject())["title"];
                default:
                    throw new FileNotFoundException(r.Path);
            }
        }
    }
}
