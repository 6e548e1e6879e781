using System;
using System.Linq;
using System.Windows.Forms;
using banbantong.Settings;
using Newtonsoft.Json.Linq;
using Xunit;

namespace banbantong.Tests
{
    [Collection("backend")]
    public class LiveTests
    {
        private readonly Backend backend;

        public LiveTests(Backend backend)
        {
            this.backend = backend;
        }

        [Fact]
        public void An_appliance_recording_starts_is_recorded_centrally_and_stops()
        {
            backend.SignIn();
            bbtConfig.vedioIp = "127.0.0.1";
            bbtConfig.vedioType = "rss";
            VideoService video = new VideoService();
            string message = "";
            Assert.True(video.StartRssTask("第一单元 第一课", ref message), message);
            Assert.True(video.VideoRecord_Insert());
            Assert.True(video.StopTask());
            Assert.Equal("stopped", (string)backend.State["applianceTask"]["status"]);
            // The recording host (录播主机): its task is the client's resid, alive while recording.
            bbtConfig.vedioType = "";
            VideoInterface host = DataAccess.CreateVidelClass();
            Assert.True(host.StartRssTask("", ref message), message);
            Assert.Equal(host.UgID, (string)backend.State["applianceTask"]["guid"]);
            Assert.True(host.TellDESStillAlive());
            host.StopTask();
            Assert.Equal("stopped", (string)backend.State["applianceTask"]["status"]);
            Assert.False(host.TellDESStillAlive());
            bbtConfig.vedioIp = bbtConfig.vedioType = "";
        }

        [Fact]
        public void A_live_class_shows_the_services_link_and_QR_code_and_stopping_tells_the_appliance_and_the_service()
        {
            Ui.SignIn("teacher1", "123456");
            bbtConfig.vedioIp = "127.0.0.1";
            bbtConfig.vedioType = "rss";
            FrmPeopleSelect live = new FrmPeopleSelect(Ui.Open<MainForm>());
            live.Show();
            Ui.Call(live, "bbtStart_Click", live, EventArgs.Empty);
            JProperty session = Assert.Single(((JObject)backend.State["live"]).Properties());
            Assert.Equal("http://127.0.0.1:8081/live?taskid=" + session.Name, Ui.Field<TextBox>(live, "txLiveUrl").Text);
            Assert.NotNull(Ui.Field<PictureBox>(live, "LiveUrlImage").Image);
            Assert.Equal("recording", (string)backend.State["applianceTask"]["status"]);
            Assert.Equal("0", (string)session.Value["livestatus"]);

            Ui.Call(live, "buttonX2_Click", live, EventArgs.Empty);
            Assert.NotEqual("recording", (string)backend.State["applianceTask"]["status"]);
            Assert.Equal("1", (string)backend.State["live"][session.Name]["livestatus"]);
            bbtConfig.vedioIp = bbtConfig.vedioType = "";
            Ui.CloseAll();
        }
    }
}
