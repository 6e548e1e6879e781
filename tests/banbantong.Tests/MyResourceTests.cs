using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using banbantong.tool;
using Newtonsoft.Json.Linq;
using Xunit;

namespace banbantong.Tests
{
    [Collection("backend")]
    public class MyResourceTests
    {
        private readonly Backend backend;

        public MyResourceTests(Backend backend)
        {
            this.backend = backend;
        }

        private static MainForm Main()
        {
            Ui.SignIn("teacher1", "123456");
            return Ui.Open<MainForm>();
        }

        private static List<LessonRow> Rows(MainForm main)
        {
            return Ui.Field<Panel>(main, "panelList").Controls.OfType<LessonRow>().ToList();
        }

        private static void Show(MainForm main, string tab)
        {
            Ui.Call(main, tab, main, EventArgs.Empty);
            Ui.Pump();
        }

        [Fact]
        public void An_uploaded_file_is_listed_in_my_resources_and_deleting_it_removes_it()
        {
            MainForm main = Main();
            string file = Path.Combine(Path.GetTempPath(), "春天的教案.txt");
            File.WriteAllText(file, "春天来了");
            typeof(MainForm).GetField("uploadType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, "2");
            DoWorkEventArgs work = new DoWorkEventArgs(new List<ResInfo> { new ResInfo { localPath = file, fileName = "春天的教案.txt" } });
            Ui.Call(main, "uploadWorker_DoWork", main, work);
            Assert.True((bool)work.Result);
            Ui.Call(main, "uploadWorker_RunWorkerCompleted", main, new RunWorkerCompletedEventArgs(work.Result, null, false));
            Ui.Pump();
            LessonRow uploaded = Assert.Single(Rows(main), r => r.lessonName == "春天的教案");
            Assert.False(Ui.Field<Label>(main, "loadingPanel").Visible);

            Ui.Answer(DialogResult.Yes);
            Ui.Call(main, "labelDelClick", uploaded, EventArgs.Empty);
            Ui.PumpUntil(() => !Rows(main).Any(r => r.lessonName == "春天的教案"));
            Assert.DoesNotContain(Rows(main), r => r.lessonName == "春天的教案");
            Ui.CloseAll();
        }

        [Fact]
        public void A_screen_recording_leaves_the_recorders_file_and_a_waiting_upload_row()
        {
            MainForm main = Main();
            Ui.Answer(DialogResult.Yes);
            Ui.Call(main, "linkLabel7_LinkClicked", main, null);
            Ui.Pump(500);
            string key = Ui.Field<BBTRecord_2>(main, "bbtRecord").fileKey;
            Ui.Call(main, "linkLabel7_LinkClicked", main, null);
            Ui.PumpUntil(() => banbantong.DAL.FlvResDAL.get(key) != null);
            Assert.StartsWith("screen ", File.ReadAllText(Path.Combine(Application.StartupPath, "live_screen", key + ".mp4")));
            Assert.Equal("0", banbantong.DAL.FlvResDAL.get(key).isUpload);
            // Listed under 我的微课, it opens its recorded file.
            Show(main, "labelMyRes_Click");
            main.OpenClick(Rows(main).Single(r => (string)((JObject)r.Tag)["ResId"] == key), EventArgs.Empty);
            ResInfo opened = (ResInfo)Ui.Open<PageForms>().tabControl1.SelectedTab.Tag;
            Assert.Equal(Path.GetFullPath(Path.Combine(Application.StartupPath, "live_screen", key + ".mp4")), Path.GetFullPath(opened.localPath.Replace('\\', '/')));
            Ui.CloseAll();
        }

        [Fact]
        public void The_appliance_file_list_shows_its_files_not_yet_uploaded()
        {
            backend.SignIn();
            banbantong.Settings.bbtConfig.vedioIp = "127.0.0.1";
            banbantong.Settings.bbtConfig.vedioType = "rss";
            FrmVideoList list = new FrmVideoList();
            list.Show();
            Panel rows = Ui.Field<Panel>(list, "panelYesList");
            Ui.PumpUntil(() => rows.Controls.Count > 0);
            string[] names = rows.Controls.OfType<LessonRow>().Select(r => r.lessonName).ToArray();
            Assert.Contains("2026-12-10 语文 第一课", names);
            Assert.DoesNotContain("2026-12-11 数学 第二课", names);
            banbantong.Settings.bbtConfig.vedioIp = banbantong.Settings.bbtConfig.vedioType = "";
            Ui.CloseAll();
        }

        [Fact]
        public void A_region_resource_added_to_my_resources_shows_there()
        {
            MainForm main = Main();
            Show(main, "lblAreaRes_Click");
            LessonRow region = Assert.Single(Rows(main), r => r.lessonName == "区域优秀课件");
            Ui.Call(main, "AddClick", region, EventArgs.Empty);
            Show(main, "labelMyRes_Click");
            Assert.Contains(Rows(main), r => r.lessonName == "区域优秀课件");
            Ui.CloseAll();
        }

        [Fact]
        public void Opening_a_resource_downloads_it_to_temp_and_shows_it_in_the_viewer()
        {
            MainForm main = Main();
            string cached = Path.Combine(Application.StartupPath, "temp", "R003.txt");
            File.Delete(cached);
            Directory.CreateDirectory(Path.GetDirectoryName(cached));
            LessonRow row = Rows(main).Single(r => r.lessonName == "课后练习");
            Ui.Call(main, "labelDoubleClick", row, EventArgs.Empty);
            Ui.Pump();
            Assert.Equal(File.ReadAllBytes(Path.Combine(backend.DataDir, "files", "exercise.txt")), File.ReadAllBytes(cached));
            PageForms viewer = Ui.Open<PageForms>();
            Assert.Equal("FrmTxt_2", viewer.tabControl1.SelectedTab.AttachedControl.Name);
            Ui.CloseAll();
        }
    }
}
