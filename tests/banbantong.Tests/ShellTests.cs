using System.Linq;
using System.Windows.Forms;
using banbantong.tool;
using banbantong.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace banbantong.Tests
{
    [Collection("backend")]
    public class ShellTests
    {
        private readonly Backend backend;

        public ShellTests(Backend backend)
        {
            this.backend = backend;
        }

        [Fact]
        public void A_wrong_password_shows_the_servers_message_and_no_main_window()
        {
            Ui.SignIn("teacher1", "wrong");
            Assert.Null(Ui.Open<MainForm>());
            Assert.Contains(Application.OpenForms.OfType<FrmOkTip>(), tip => tip.label1.Text == "用户名或密码错误");
            Ui.CloseAll();
        }

        [Fact]
        public void Shown_as_a_dialog_the_login_closes_with_Yes_once_signed_in_and_opens_no_main_window()
        {
            FrmLogin login = new FrmLogin(null);
            Timer typing = new Timer { Interval = 500 };
            bool typed = false;
            typing.Tick += (s, e) =>
            {
                if (!typed)
                {
                    typed = true;
                    Ui.Field<TextBox>(login, "txtUserId").Text = "teacher1";
                    Ui.Field<TextBox>(login, "txtPassword").Text = "123456";
                    Ui.Call(login, "Login");
                }
                else
                {
                    // Still open after the sign-in: ended here, so the test fails rather than waits.
                    typing.Stop();
                    login.Close();
                }
            };
            login.Shown += (s, e) => typing.Start();
            LoginInfo.UserId = null;
            Assert.Equal(DialogResult.Yes, login.ShowDialog());
            Assert.Null(Ui.Open<MainForm>());
            Assert.Equal("teacher1", LoginInfo.UserId);
            Ui.CloseAll();
        }

        [Fact]
        public void Confirming_the_QR_code_on_the_phone_opens_the_main_window()
        {
            FrmLogin login = new FrmLogin(null);
            login.Show();
            Ui.PumpUntil(() => Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorker1").IsBusy);
            string sessionId = Ui.Field<string>(login, "sessionId");
            Assert.Null(Ui.Open<MainForm>());
            new System.Net.WebClient().DownloadString("http://127.0.0.1/qr-code-login!confirm.do?sessionId=" + sessionId + "&userAccount=teacher1");
            Ui.PumpUntil(() => Ui.Open<MainForm>() != null);
            Assert.NotNull(Ui.Open<MainForm>());
            Assert.Equal("teacher1", LoginInfo.UserId);
            Ui.CloseAll();

            // With the QR image out of reach, the login still polls for the phone.
            string host = HostInfo.HostAddress;
            HostInfo.HostAddress = host + ":1";
            FrmLogin offline = new FrmLogin(null);
            offline.Show();
            System.ComponentModel.BackgroundWorker poll = Ui.Field<System.ComponentModel.BackgroundWorker>(offline, "backgroundWorker1");
            Ui.PumpUntil(() => poll.IsBusy);
            HostInfo.HostAddress = host;
            Assert.True(poll.IsBusy);
            Ui.CloseAll();
        }

        [Fact]
        public void The_activation_window_stays_not_activated_when_the_server_refuses_and_cascades_to_the_school()
        {
            FrmLogin login = new FrmLogin(null);
            login.Show();
            Ui.Pump();
            Ui.Call(login, "label3_Click", login, System.EventArgs.Empty);
            FrmActivate activate = Ui.Open<FrmActivate>();
            Assert.Equal("未激活", Ui.Field<Label>(activate, "lblActivateStatus").Text);
            ComboBox city = Ui.Field<ComboBox>(activate, "cmbCity");
            city.SelectedIndex = 1;
            ComboBox country = Ui.Field<ComboBox>(activate, "cmbCountry");
            country.SelectedIndex = 1;
            ComboBox school = Ui.Field<ComboBox>(activate, "cmbSchool");
            Assert.Equal(new[] { "--请选择学校--", "第一实验小学" }, school.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal("Code", city.ValueMember);
            school.SelectedIndex = 1;
            Ui.Answer(DialogResult.OK);
            Ui.Call(activate, "btnOK_Click", activate, System.EventArgs.Empty);
            Ui.CloseAll();
            // The next start asks the server again, which refuses, so 激活 with a school does not pass the check.
            login = new FrmLogin(null);
            login.Show();
            Ui.Pump();
            Ui.Call(login, "label3_Click", login, System.EventArgs.Empty);
            Assert.Equal("未激活", Ui.Field<Label>(Ui.Open<FrmActivate>(), "lblActivateStatus").Text);
            Ui.CloseAll();
        }

        [Fact]
        public void Quitting_reports_the_teaching_time_to_both_endpoints()
        {
            Ui.SignIn("teacher1", "123456");
            Ui.Call(Ui.Open<MainForm>(), "ExitApp");
            JToken[] reports = backend.State["log"].Where(l => (string)l["kind"] == "saveTeachLonger").ToArray();
            Assert.Equal(2, reports.Length);
            Assert.Equal("teacher1", (string)reports[0]["body"]["Params"]["userAccount"]);
            Assert.Equal("teacher1", (string)reports[1]["body"]["userAccount"]);
            Assert.Equal(LoginInfo.startTime, (string)reports[1]["body"]["startTime"]);
            Ui.CloseAll();
        }

        [Fact]
        public void Signing_in_opens_the_main_window_on_the_lesson_tree_and_the_lessons_teaching_resources()
        {
            FrmLogin login = Ui.SignIn("teacher1", "123456");
            MainForm main = Ui.Open<MainForm>();
            Assert.NotNull(main);
            Assert.False(login.Visible);
            System.ComponentModel.BackgroundWorker poll = Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorker1");
            Ui.PumpUntil(() => !poll.IsBusy);
            Assert.False(poll.IsBusy);
            Assert.Equal("第一实验小学", LoginInfo.userInfo["custName"].ToString());
            TreeView tree = main.tvUnits;
            Assert.Equal(new[] { "第一单元", "第二单元" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("G04C01V011U1L1", tree.SelectedNode.Tag);
            Control.ControlCollection rows = Ui.Field<Panel>(main, "panelList").Controls;
            Assert.Equal(new[] { "课件", "习题", "拓展" }, rows.OfType<LessonGroup>().Select(g => g.groupName));
            Assert.Equal(new[] { "识字课件", "课文插图", "生字卡片" }, rows.OfType<LessonRow>().Take(3).Select(r => r.lessonName));
            PageEx pager = Ui.Field<PageEx>(main, "pageEx1");
            Assert.Equal(2, pager.pageSize);
            Ui.Call(pager, "lblNext_Click", pager, System.EventArgs.Empty);
            Ui.Pump();
            Assert.Equal(new[] { "导学案" }, rows.OfType<LessonGroup>().Select(g => g.groupName));
            Assert.Equal("导学案", rows.OfType<LessonRow>().Last().lessonName);

            // A second type click while the first still loads is let go.
            System.ComponentModel.BackgroundWorker load = Ui.Field<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker1");
            PanelTop types = Ui.Field<PanelTop>(main, "panelTop1");
            Ui.Call(main, "panelTop1_LabelClick", types, System.EventArgs.Empty);
            Ui.Call(main, "panelTop1_LabelClick", types, System.EventArgs.Empty);
            Ui.PumpUntil(() => !load.IsBusy);
            Assert.Equal(new[] { "导学案" }, rows.OfType<LessonGroup>().Select(g => g.groupName));
            Ui.CloseAll();
        }
    }
}
