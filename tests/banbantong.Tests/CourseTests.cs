/*
 * The course settings window FrmKcsz is driven through the Ui helper as teacher2. The test ticks a
 * second version, then reopens and confirms, then clears, checking LoginInfo.eduConfList after
 * each step. Every window gets a new FrmLessonSelect as pForm and time on the message loop before
 * its handlers are called by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using banbantong.tool;
using Xunit;

namespace banbantong.Tests
{
    [Collection("backend")]
    public class CourseTests
    {
        private readonly Backend backend;

        public CourseTests(Backend backend)
        {
            this.backend = backend;
        }

        /// <summary>
        /// The search is depth-first, each control before its children, so nested controls such as
        /// VersionRow rows are found at any depth.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void Choosing_a_second_course_saves_both_and_clearing_empties_the_course_list()
        {
            backend.SignIn("teacher2");
            FrmKcsz kcsz = OpenOnMaths();
            VersionRow version = All(kcsz).OfType<VersionRow>().First(v => v.versionName == "人教版");
            version.versionChecked = true;
            Ui.Call(kcsz, "versionCheckedChanged", version, EventArgs.Empty);
            Ui.Call(kcsz, "btnOk_Click", kcsz, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, kcsz.DialogResult);
            // After confirming, the list holds both volumes, with the 人教版 mathematics volume
            // first.
            Assert.Equal(new[] { "G04C02V011", "G10C02V021" }, LoginInfo.eduConfList.Select(c => (string)c["volumeId"]));

            // A second volume, with a later lesson reached, stays as it is when the settings are
            // opened again and confirmed.
            FrmKcsz second = OpenOnMaths();
            All(second).OfType<VersionRow>().First(v => v.versionName == "人教版").SelectedValue = "G04C02V012";
            Ui.Call(second, "btnOk_Click", second, EventArgs.Empty);
            // The later lesson is saved straight to the backend, so the next confirm must keep it
            // rather than overwrite it.
            new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_COURSE_URL,
                new Json { { "Params", new Json { { "userAccount", "teacher2" }, { "volumeId", "G04C02V012" }, { "articleId", "G04C02V012U1L2" }, { "articleName", "第二课" } } } });
            FrmKcsz third = OpenOnMaths();
            Ui.Call(third, "btnOk_Click", third, EventArgs.Empty);
            Assert.Equal("G04C02V012U1L2", (string)LoginInfo.eduConfList.First(c => (string)c["volumeId"] == "G04C02V012")["articleId"]);

            FrmKcsz clearing = new FrmKcsz { pForm = new FrmLessonSelect() };
            clearing.Show();
            Ui.Pump(1500);
            Ui.Answer(DialogResult.OK);
            Ui.Call(clearing, "delCourse1_Click", clearing, EventArgs.Empty);
            Assert.Empty(LoginInfo.eduConfList);
            Ui.CloseAll();
        }

        /// <summary>
        /// Opens the course settings and clicks 数学, which loads its versions and restores the
        /// saved ones.
        /// </summary>
        private static FrmKcsz OpenOnMaths()
        {
            FrmKcsz kcsz = new FrmKcsz { pForm = new FrmLessonSelect() };
            kcsz.Show();
            // The pause lets the window finish loading its subject labels before 数学 is looked up
            // and clicked.
            Ui.Pump(1500);
            Ui.Call(kcsz, "course_Click", All(kcsz).OfType<Label>().First(l => l.Text == "数学"), EventArgs.Empty);
            Ui.Pump(1500);
            return kcsz;
        }
    }
}
