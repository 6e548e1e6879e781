using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using banbantong;
using banbantong.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace banbantong.Tests
{
    /// <summary>
    /// The backend stand-in (stubs/EcpServer) on a fresh state folder, with the client's
    /// endpoint settings loaded as the program loads them.
    /// </summary>
    public sealed class Backend : IDisposable
    {
        public readonly string StateDir = Path.Combine(Path.GetTempPath(), "ecp-" + Guid.NewGuid().ToString("N"));
        public readonly string DataDir;
        private readonly Process server;

        public Backend()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "banbantong.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            DataDir = Path.Combine(root, "stubs/EcpServer/data");
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(root, "stubs/EcpServer/bin/Debug/net48/EcpServer.exe") + " 8081 8090 80 --state " + StateDir) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new WebClient().DownloadString("http://127.0.0.1:8081/login!logOut.do");
                    break;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            // Every login window of the run leaves its QR image response open, as the program's
            // single one does; more connections per host keep later requests from queuing.
            ServicePointManager.DefaultConnectionLimit = 100;
            Assert.True(PublicClass.Get_ServerConfig());
            HostInfo.HostAddress = new Uri(ServerConfig.SERVER_BASE_URL).Host;
        }

        /// <summary>
        /// What the stand-in keeps.
        /// </summary>
        public JObject State
        {
            get { return JObject.Parse(File.ReadAllText(Path.Combine(StateDir, "state.json"))); }
        }

        /// <summary>
        /// Signs teacher1 in as the login window does, and takes the first course.
        /// </summary>
        public void SignIn(string account = "teacher1")
        {
            LoginInfo.UserId = account;
            JObject user = JObject.Parse(new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_LOGIN_URL,
                new Json { { "Params", new Json { { "userAccount", account }, { "userPwd", MD5Utils.GetMD5(account == "teacher1" ? "123456" : "654321") } } } }));
            LoginInfo.userInfo = (JObject)user["Result"];
            JArray courses = LoginInfo.eduConfList;
            LoginInfo.CourseInfo = (JObject)courses[0];
            LoginInfo.volumeId = courses[0]["volumeId"].ToString();
            LoginInfo.gradeId = courses[0]["gradeId"].ToString();
            LoginInfo.courseId = courses[0]["courseId"].ToString();
            LoginInfo.versionId = courses[0]["versionId"].ToString();
            LoginInfo.provinceCode = user["Result"]["proviceCode"].ToString();
            LoginInfo.schoolId = user["Result"]["custId"].ToString();
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    [CollectionDefinition("backend")]
    public class BackendCollection : ICollectionFixture<Backend>
    {
    }
}
